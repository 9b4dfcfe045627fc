/*
 * Stores red folios, one row per printed page of an element, and answers counts about them.
 * guardar either creates a set of blank pages or records a captured folio on one page. The read
 * and count methods go through leer, which binds the element's id and kind and puts the table name
 * into the SQL. Every method sets the inherited parameters list before its query.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Red folios (foliorojo): one row per printed page of an element, its folio captured later.
    /// </summary>
    public class RepositorioFolioRojo : RepositorioMaestro, IRepositorioFolioRojo
    {
        /// <summary>
        /// A new folioRojo (idFolioRojo 0) creates numeroFolios empty pages and returns how many;
        /// an existing one stores the captured folio and comment and returns the rows updated.
        /// </summary>
        public int guardar(FolioRojo folioRojo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            int guardados = 0;
            // An idFolioRojo of 0 selects creation; any other value is taken as the id of a page
            // to capture.
            if (folioRojo.idFolioRojo == 0)
            {
                // Pages are numbered from 1 in consecutivo. A numeroFolios of 3 inserts pages 1, 2
                // and 3 and returns 3, while 0 or less inserts nothing and returns 0.
                for (int pagina = 1; pagina <= folioRojo.numeroFolios; pagina++)
                {
                    parameters = new List<MySqlParameter>();
                    parameters.Add(new MySqlParameter("@idElemento", folioRojo.idElemento));
                    parameters.Add(new MySqlParameter("@elemento", (int)folioRojo.elemento));
                    parameters.Add(new MySqlParameter("@consecutivoElemento", folioRojo.consecutivoElemento));
                    // Null text is stored as an empty string, here and for the user below.
                    parameters.Add(new MySqlParameter("@abreviaturaSucursal", folioRojo.abreviaturaSucursal ?? ""));
                    parameters.Add(new MySqlParameter("@consecutivo", pagina));
                    parameters.Add(new MySqlParameter("@usuarioCreacion", folioRojo.usuarioCreacion ?? ""));
                    parameters.Add(new MySqlParameter("@fechaCreacion", folioRojo.fechaCreacion));
                    // folioRojo starts at 0, which is the value validarFolioCapturado counts as
                    // not yet captured.
                    guardados += ExecuteNonQuery(string.Format("insert into {0} (idElemento,elemento,consecutivoElemento,abreviaturaSucursal,consecutivo,folioRojo,usuarioCreacion,fechaCreacion) " +
                        "values (@idElemento,@elemento,@consecutivoElemento,@abreviaturaSucursal,@consecutivo,0,@usuarioCreacion,@fechaCreacion)", Tablas.FOLIO_ROJO), tipoConexion);
                }
                return guardados;
            }
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idFolioRojo", folioRojo.idFolioRojo));
            parameters.Add(new MySqlParameter("@folioRojo", folioRojo.folioRojo));
            parameters.Add(new MySqlParameter("@comentarios", folioRojo.comentarios ?? ""));
            parameters.Add(new MySqlParameter("@usuarioCaptura", folioRojo.usuarioCaptura ?? ""));
            // The capture time is the local clock at this call, not a value taken from folioRojo.
            parameters.Add(new MySqlParameter("@fechaCaptura", DateTime.Now));
            // Returns 0 when no page has that idFolioRojo.
            return ExecuteNonQuery(string.Format("update {0} set folioRojo=@folioRojo,comentarios=@comentarios,usuarioCaptura=@usuarioCaptura,fechaCaptura=@fechaCaptura where idFolioRojo=@idFolioRojo", Tablas.FOLIO_ROJO), tipoConexion);
        }

        /// <summary>The element's pages in page order.</summary>
        public IEnumerable<FolioRojo> obtenerFoliosRemision(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            List<FolioRojo> folios = new List<FolioRojo>();
            // Values are parsed from their string form, so a null in any column read with
            // int.Parse or long.Parse throws.
            foreach (DataRow fila in leer("select * from {0} where idElemento=@idElemento and elemento=@elemento order by consecutivo", idElemento, elemento, tipoConexion).Rows)
            {
                folios.Add(new FolioRojo
                {
                    idFolioRojo = int.Parse(fila["idFolioRojo"].ToString()),
                    idElemento = long.Parse(fila["idElemento"].ToString()),
                    elemento = (Elemento)int.Parse(fila["elemento"].ToString()),
                    consecutivo = int.Parse(fila["consecutivo"].ToString()),
                    consecutivoElemento = int.Parse(fila["consecutivoElemento"].ToString()),
                    abreviaturaSucursal = fila["abreviaturaSucursal"].ToString(),
                    folioRojo = int.Parse(fila["folioRojo"].ToString()),
                    comentarios = fila["comentarios"].ToString(),
                    usuarioCaptura = fila["usuarioCaptura"].ToString(),
                    usuarioCreacion = fila["usuarioCreacion"].ToString(),
                    fechaCaptura = Convert.ToDateTime(fila["fechaCaptura"]),
                    fechaCreacion = Convert.ToDateTime(fila["fechaCreacion"])
                });
            }
            return folios;
        }

        /// <summary>Pages of the element whose folio is still not captured.</summary>
        public int validarFolioCapturado(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Zero means either every page has its folio or the element has no pages at all;
            // validarFolioRojo tells these two cases apart.
            return int.Parse(leer("select count(*) as folios from {0} where idElemento=@idElemento and elemento=@elemento and folioRojo=0", idElemento, elemento, tipoConexion).Rows[0]["folios"].ToString());
        }

        /// <summary>Pages the element has (of any element kind for INDEFINIDO, as a reopened remission asks);
        /// 0 when its folios were never created.</summary>
        public int validarFolioRojo(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The clause @elemento=-1 disables the kind filter, so an elemento whose int value is
            // -1 counts the id's pages across all kinds.
            return int.Parse(leer("select count(*) as folios from {0} where idElemento=@idElemento and (elemento=@elemento or @elemento=-1)", idElemento, elemento, tipoConexion).Rows[0]["folios"].ToString());
        }

        /// <summary>Pages already holding this folio.</summary>
        public int validarFolioRojoExistente(int folio, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@folioRojo", folio));
            // Counts across all elements, so a result above 0 means the folio is already used
            // somewhere.
            return int.Parse(ExecuteReaderParameters(string.Format("select count(*) as folios from {0} where folioRojo=@folioRojo", Tablas.FOLIO_ROJO), tipoConexion).Rows[0]["folios"].ToString());
        }

        private DataTable leer(string sql, long idElemento, Elemento elemento, TipoConexion tipoConexion)
        {
            // Replaces any list set before. The sql passed in must hold {0} where the table name
            // goes.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idElemento", idElemento));
            parameters.Add(new MySqlParameter("@elemento", (int)elemento));
            return ExecuteReaderParameters(string.Format(sql, Tablas.FOLIO_ROJO), tipoConexion);
        }
    }
}
