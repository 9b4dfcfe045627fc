/*
 * Stores and reads vouchers in the Tablas.VALE table, together with their product lines in
 * Tablas.PRODUCTO_VALE, over the MySQL client. Most SQL text is built in the constructor and held
 * in StringBuilder fields. The product insert is rebuilt by entityAdd on each call, and buscar
 * takes its product query from ConsultaVale. Every method first replaces the inherited parameters
 * list and then calls the base class's ExecuteReaderParameters or ExecuteNonQuery; methods that
 * run a second statement clear and refill that list in between. entityAdd can fetch a generated id
 * and a branch sequence number, inserts the header, and then writes all product lines in one
 * statement. The lookups map the first matching row onto a Vale and return null when nothing
 * matches.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioVale : RepositorioMaestro, IRepositorioVale
    {
        private StringBuilder selectSecuenciaIdentificador;
        private StringBuilder insertVale;
        private StringBuilder selectVale;
        private StringBuilder updateVale;
        private StringBuilder selectValidarValeExistente;
        private StringBuilder selectValidarValeExistenteOrigen;
        private StringBuilder selectReferencia;
        private StringBuilder selectPorId;

        //productos
        private StringBuilder insertProductoVale;
        private StringBuilder selectProductosVale;

        public RepositorioVale()
        {
            this.insertVale = new StringBuilder(
               $@"insert into {Tablas.VALE} 
                (idVale,consecutivo,origen,fechaOrigen,idOrigen,consecutivoOrigen,montoVale,concepto,autoriza,estatus,idSucursal,fechaCreacion,usuarioCreacion,maquinaCreacion,fechaModificacion,usuarioModificacion,maquinaModificacion,comentarioEstatus,identificador)
                values 
                (@idVale,@consecutivo,@origen,@fechaOrigen,@idOrigen,@consecutivoOrigen,@montoVale,@concepto,@autoriza,@estatus,@idSucursal,@fechaCreacion,@usuarioCreacion,@maquinaCreacion,@fechaModificacion,@usuarioModificacion,@maquinaModificacion,@comentarioEstatus,@identificador)");
            // Gets both values in one round trip. consecutivo comes from the obtenerSecuencia
            // database function for the given branch. idVale is CODIGO_MODELO followed by 16
            // timestamp characters: 14 digits from year to second plus two fractional digits, that
            // is hundredths of a second.
            this.selectSecuenciaIdentificador = new StringBuilder("select obtenerSecuencia('25',@idSucursal) as consecutivo, CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idVale");
            // consecutivo, branch and identificador must all match, so a consecutivo alone does
            // not select a row here.
            selectVale = new StringBuilder(
                $@"select 
                 idVale,consecutivo,origen,fechaOrigen,idOrigen,consecutivoOrigen,montoVale,concepto,autoriza,estatus,idSucursal,fechaCreacion,usuarioCreacion,maquinaCreacion,fechaModificacion,usuarioModificacion,maquinaModificacion,comentarioEstatus,identificador
                from {Tablas.VALE} 
                where consecutivo=@consecutivo and idSucursal=@idSucursal and identificador=@identificador ");

            // Only the status, its comment, the branch that set the status and the modification
            // audit fields change; amounts, origin and product lines stay as stored.
            updateVale = new StringBuilder(
                $@"update
                {Tablas.VALE} set
                estatus=@estatus,
                usuarioModificacion=@usuarioModificacion,
                fechaModificacion=@fechaModificacion,
                maquinaModificacion=@maquinaModificacion,
                comentarioEstatus=@comentarioEstatus,
                sucursalEstatus=@sucursalEstatus
                where idVale=@idVale");


            // Any voucher for the origin id counts unless its estatus is 2 or 3, whatever its
            // origen.
            selectValidarValeExistente = new StringBuilder($"select idVale from {Tablas.VALE} where idOrigen=@idOrigen and estatus not in (2,3)");
            // Uses the same estatus filter, narrowed to one origen type as well.
            selectValidarValeExistenteOrigen = new StringBuilder(
                $@"select 
                 idVale,consecutivo,origen,fechaOrigen,idOrigen,consecutivoOrigen,montoVale,concepto,autoriza,estatus,idSucursal,fechaCreacion,usuarioCreacion,maquinaCreacion,fechaModificacion,usuarioModificacion,maquinaModificacion,comentarioEstatus,identificador,sucursalEstatus
                from {Tablas.VALE} 
                where idOrigen=@idOrigen and origen=@origen and estatus not in (2,3)");

            // The database joins identificador, a hyphen and consecutivo for the comparison, so
            // identificador "A" with consecutivo 15 matches a reference of "A-15".
            selectReferencia = new StringBuilder(
                $@"select 
                 idVale,consecutivo,origen,fechaOrigen,idOrigen,consecutivoOrigen,montoVale,concepto,autoriza,estatus,idSucursal,fechaCreacion,usuarioCreacion,maquinaCreacion,fechaModificacion,usuarioModificacion,maquinaModificacion,comentarioEstatus,identificador
                from {Tablas.VALE} 
                where concat(identificador,'-',consecutivo) = @referencia");

            // Unlike selectVale and selectReferencia, this query also returns sucursalEstatus,
            // which valePorId maps.
            selectPorId = new StringBuilder(
                $@"select 
                 idVale,consecutivo,origen,fechaOrigen,idOrigen,consecutivoOrigen,montoVale,concepto,autoriza,estatus,idSucursal,fechaCreacion,usuarioCreacion,maquinaCreacion,fechaModificacion,usuarioModificacion,maquinaModificacion,comentarioEstatus,identificador,sucursalEstatus
                from {Tablas.VALE} 
                where idVale=@idVale");

            selectProductosVale = new StringBuilder($"select idProductoVale,idVale,idProducto,cantidad,precio,importe from {Tablas.PRODUCTO_VALE} where idVale=@idVale");
        }
        /// <summary>
        /// The key is taken from the passed Vale's consecutivo, sucursal.idSucursal and
        /// identificador, so sucursal must not be null. On a match, that same object is overwritten
        /// with the stored values and returned. With no match the method returns null and the
        /// argument keeps its input values.
        /// </summary>
        public Vale buscar(Vale vale, TipoConexion tipoConexion)
        {
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@consecutivo", vale.consecutivo));
            this.parameters.Add(new MySqlParameter("@idSucursal", vale.sucursal.idSucursal));
            this.parameters.Add(new MySqlParameter("@identificador", vale.identificador));

            List<ProductoVale> listaProductosVale = null;

            DataTable dt = this.ExecuteReaderParameters(selectVale.ToString(), tipoConexion);

            if (dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];
                vale.idVale = long.Parse(row["idVale"].ToString());
                vale.consecutivo = int.Parse(row["consecutivo"].ToString());
                vale.origen = (OrigenMovimientoFinanciero)int.Parse(row["origen"].ToString());
                vale.fechaOrigen = Convert.ToDateTime(row["fechaOrigen"].ToString());
                vale.idOrigen = long.Parse(row["idOrigen"].ToString());
                vale.consecutivoOrigen = int.Parse(row["consecutivoOrigen"].ToString());
                vale.montoVale = double.Parse(row["montoVale"].ToString());
                vale.concepto = row["concepto"].ToString();
                vale.autoriza = row["autoriza"].ToString();
                vale.estatus = (EstatusMovimientoFinanciero)int.Parse(row["estatus"].ToString());
                // sucursal is replaced by a new Sucursal that carries only the id, so any other
                // data the caller had on it is dropped.
                vale.sucursal = new Sucursal() { idSucursal = long.Parse(row["idSucursal"].ToString()) };
                vale.fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString());
                vale.usuarioCreacion = row["usuarioCreacion"].ToString();
                vale.maquinaCreacion = row["maquinaCreacion"].ToString();
                vale.fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString());
                vale.usuarioModificacion = row["usuarioModificacion"].ToString();
                vale.maquinaModificacion = row["maquinaModificacion"].ToString();
                vale.comentarioEstatus = row["comentarioEstatus"].ToString();
                vale.identificador = row["identificador"].ToString();

                //productos
                parameters.Clear();
                // The header query's three parameters are cleared first, so only @idVale goes with
                // the product query, whose text comes from ConsultaVale.
                parameters.Add(new MySqlParameter("@idVale", vale.idVale));
                dt = this.ExecuteReaderParameters(new ConsultaVale().productosVale().ToString(), tipoConexion);

                // When the voucher has no product rows, productosVale is not assigned and keeps
                // whatever the caller's object already held.
                if (dt.Rows.Count > 0)
                {
                    listaProductosVale = new List<ProductoVale>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Besides the PRODUCTO_VALE columns, the product query must return
                        // codigoInterno, descripcion, productoReferencia and cantidadVenta. A
                        // missing column, or a NULL in any parsed column, throws.
                        listaProductosVale.Add(new ProductoVale()
                        {
                            idProductoVale = int.Parse(dr["idProductoVale"].ToString()),
                            idVale = long.Parse(dr["idVale"].ToString()),
                            idProducto = long.Parse(dr["idProducto"].ToString()),
                            cantidad = double.Parse(dr["cantidad"].ToString()),
                            precio = double.Parse(dr["precio"].ToString()),
                            importe = double.Parse(dr["importe"].ToString()),
                            codigoInterno = dr["codigoInterno"].ToString(),
                            descripcion = dr["descripcion"].ToString(),
                            productoReferencia = long.Parse(dr["productoReferencia"].ToString()),
                            cantidadVenta = double.Parse(dr["cantidadVenta"].ToString())
                        });
                    }
                    vale.productosVale = listaProductosVale;
                }
                return vale;
            }
            return null;
        }

        /// <summary>
        /// Returns the voucher's consecutivo when the header row is inserted, and 0 otherwise. The
        /// product insert's result is overwritten, so a nonzero return shows only that the header
        /// went in.
        /// </summary>
        public long entityAdd(Vale vale, TipoConexion tipoConexion)
        {
            long res = 0;

            // Rebuilt on every call because the product rows are appended to it below; reusing the
            // field would carry the previous call's rows into this one.
            this.insertProductoVale = new StringBuilder($"insert into {Tablas.PRODUCTO_VALE} (idVale,idProducto,cantidad,precio,importe) values ");

            this.parameters = new List<MySqlParameter>();
            // Only a MariaDB connection with idVale 0 gets a generated id and consecutivo;
            // otherwise both are inserted as the caller set them. If the query returns no row,
            // nothing is inserted and 0 is returned.
            if (vale.idVale == 0 && tipoConexion == TipoConexion.MariaDB)
            {
                // vale.sucursal must be set on this path because its id seeds the sequence, even
                // though the inserted idSucursal comes from the logged-in branch.
                this.parameters.Add(new MySqlParameter("@idSucursal", vale.sucursal.idSucursal));
                this.parameters.Add(new MySqlParameter("@CODIGO_MODELO", vale.CODIGO_MODELO));
                DataTable dt = this.ExecuteReaderParameters(selectSecuenciaIdentificador.ToString(), tipoConexion);
                if (dt.Rows.Count == 0)
                {
                    return res;
                }
                DataRow row = dt.Rows[0];
                // Both generated values are written back into the passed Vale, so the caller holds
                // them even if the insert then fails.
                vale.idVale = long.Parse(row["idVale"].ToString());
                vale.consecutivo = int.Parse(row["consecutivo"].ToString());
            }

            // Drops @idSucursal and @CODIGO_MODELO from the id query before the insert's own
            // parameters are added.
            parameters.Clear();
            this.parameters.Add(new MySqlParameter("@idVale", vale.idVale));
            this.parameters.Add(new MySqlParameter("@consecutivo", vale.consecutivo));
            this.parameters.Add(new MySqlParameter("@origen", vale.origen));
            this.parameters.Add(new MySqlParameter("@fechaOrigen", vale.fechaOrigen));
            this.parameters.Add(new MySqlParameter("@idOrigen", vale.idOrigen));
            this.parameters.Add(new MySqlParameter("@consecutivoOrigen", vale.consecutivoOrigen));
            this.parameters.Add(new MySqlParameter("@montoVale", vale.montoVale));
            this.parameters.Add(new MySqlParameter("@concepto", vale.concepto));
            this.parameters.Add(new MySqlParameter("@autoriza", vale.autoriza));
            this.parameters.Add(new MySqlParameter("@estatus", vale.estatus));
            // The stored branch is the one held in UsuarioLoginCache, not vale.sucursal.
            this.parameters.Add(new MySqlParameter("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal));
            this.parameters.Add(new MySqlParameter("@fechaCreacion", vale.fechaCreacion));
            this.parameters.Add(new MySqlParameter("@usuarioCreacion", vale.usuarioCreacion));
            this.parameters.Add(new MySqlParameter("@maquinaCreacion", vale.maquinaCreacion));
            this.parameters.Add(new MySqlParameter("@fechaModificacion", vale.fechaModificacion));
            this.parameters.Add(new MySqlParameter("@usuarioModificacion", vale.usuarioModificacion));
            this.parameters.Add(new MySqlParameter("@maquinaModificacion", vale.maquinaModificacion));
            this.parameters.Add(new MySqlParameter("@comentarioEstatus", vale.comentarioEstatus));
            this.parameters.Add(new MySqlParameter("@identificador", vale.identificador));

            int resAux = this.ExecuteNonQuery(insertVale.ToString(), tipoConexion);
            if (resAux > 0)
            {
                // Product lines are written only after the header insert affected a row, and only
                // when there is at least one line.
                if (vale.productosVale != null && vale.productosVale.Count() > 0)
                {
                    List<string> listProducts = new List<string>();
                    // @idVale is shared by every product row, while each product's values get
                    // their own parameters with an index suffix.
                    parameters.Clear();
                    this.parameters.Add(new MySqlParameter("@idVale", vale.idVale));
                    int indice = 0;
                    foreach (var item in vale.productosVale)
                    {
                        // Two products give
                        // (@idVale,@idProducto0,@cantidad0,@precio0,@importe0),(@idVale,@idProducto1,@cantidad1,@precio1,@importe1),
                        // with nine parameters bound in all.
                        listProducts.Add($"(@idVale,@idProducto{indice},@cantidad{indice},@precio{indice},@importe{indice})");
                        this.parameters.Add(new MySqlParameter($"@idProducto{indice}", item.idProducto));
                        this.parameters.Add(new MySqlParameter($"@cantidad{indice}", item.cantidad));
                        this.parameters.Add(new MySqlParameter($"@precio{indice}", item.precio));
                        this.parameters.Add(new MySqlParameter($"@importe{indice}", item.importe));
                        indice++;
                    }

                    // Appending the comma-joined tuples after VALUES, and a closing semicolon,
                    // turns the lines into one multi-row insert.
                    this.insertProductoVale.Append(string.Join(",", listProducts));
                    this.insertProductoVale.Append(";");
                    // The product lines go through the same connection as the header.
                    res = this.ExecuteNonQuery(insertProductoVale.ToString(), tipoConexion);
                }
                // consecutivo is an int that is widened to long for the return value.
                res = vale.consecutivo;
            }
            return res;
        }

        /// <summary>
        /// Returns the number of affected rows rather than an id. The modifying user and machine
        /// come from UsuarioLoginCache and Environment.MachineName, not from the Vale.
        /// vale.sucursalEstatus must not be null.
        /// </summary>
        public long entityUpdate(Vale vale, TipoConexion tipoConexion)
        {
            long res = 0;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idVale", vale.idVale));
            this.parameters.Add(new MySqlParameter("@estatus", vale.estatus));
            this.parameters.Add(new MySqlParameter("@usuarioModificacion", UsuarioLoginCache.username));
            this.parameters.Add(new MySqlParameter("@fechaModificacion", vale.fechaModificacion));
            this.parameters.Add(new MySqlParameter("@maquinaModificacion", System.Environment.MachineName));
            this.parameters.Add(new MySqlParameter("@comentarioEstatus", vale.comentarioEstatus));
            this.parameters.Add(new MySqlParameter("@sucursalEstatus", vale.sucursalEstatus.idSucursal));

            res = this.ExecuteNonQuery(updateVale.ToString(), tipoConexion);
            return res;
        }
        /// <summary>
        /// True when any voucher for this origin id has an estatus other than 2 or 3, whatever its
        /// origen.
        /// </summary>
        public bool validarValeExistente(long idOrigen, TipoConexion tipoConexion)
        {
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idOrigen", idOrigen));

            DataTable dt = this.ExecuteReaderParameters(selectValidarValeExistente.ToString(), tipoConexion);

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first voucher for this origin id and origen whose estatus is not 2 or 3, or
        /// null. sucursal and sucursalEstatus are left as a new Vale has them.
        /// </summary>
        public Vale validarValeExistente(long idOrigen, OrigenMovimientoFinanciero origen, TipoConexion tipoConexion)
        {
            Vale vale = null;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idOrigen", idOrigen));
            this.parameters.Add(new MySqlParameter("@origen", origen));

            DataTable dt = this.ExecuteReaderParameters(selectValidarValeExistenteOrigen.ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                vale = new Vale();
                var row = dt.Rows[0];
                vale.idVale = long.Parse(row["idVale"].ToString());
                vale.consecutivo = int.Parse(row["consecutivo"].ToString());
                vale.origen = (OrigenMovimientoFinanciero)int.Parse(row["origen"].ToString());
                vale.fechaOrigen = Convert.ToDateTime(row["fechaOrigen"].ToString());
                vale.idOrigen = long.Parse(row["idOrigen"].ToString());
                vale.consecutivoOrigen = int.Parse(row["consecutivoOrigen"].ToString());
                vale.montoVale = double.Parse(row["montoVale"].ToString());
                vale.concepto = row["concepto"].ToString();
                vale.autoriza = row["autoriza"].ToString();
                vale.estatus = (EstatusMovimientoFinanciero)int.Parse(row["estatus"].ToString());
                vale.fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString());
                vale.usuarioCreacion = row["usuarioCreacion"].ToString();
                vale.maquinaCreacion = row["maquinaCreacion"].ToString();
                vale.fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString());
                vale.usuarioModificacion = row["usuarioModificacion"].ToString();
                vale.maquinaModificacion = row["maquinaModificacion"].ToString();
                vale.comentarioEstatus = row["comentarioEstatus"].ToString();
                vale.identificador = row["identificador"].ToString();
            }

            return vale;
        }
        /// <summary>
        /// Returns the first voucher whose identificador and consecutivo, joined by a hyphen, equal
        /// the reference exactly, or null when none does.
        /// </summary>
        public Vale buscarPorReferencia(string referencia, TipoConexion tipoConexion)
        {
            Vale vale = null;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@referencia", referencia));
            DataTable dt = this.ExecuteReaderParameters(selectReferencia.ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                vale = new Vale();
                var row = dt.Rows[0];
                vale.idVale = long.Parse(row["idVale"].ToString());
                vale.consecutivo = int.Parse(row["consecutivo"].ToString());
                vale.origen = (OrigenMovimientoFinanciero)int.Parse(row["origen"].ToString());
                vale.fechaOrigen = Convert.ToDateTime(row["fechaOrigen"].ToString());
                vale.idOrigen = long.Parse(row["idOrigen"].ToString());
                vale.consecutivoOrigen = int.Parse(row["consecutivoOrigen"].ToString());
                vale.montoVale = double.Parse(row["montoVale"].ToString());
                vale.concepto = row["concepto"].ToString();
                vale.autoriza = row["autoriza"].ToString();
                vale.estatus = (EstatusMovimientoFinanciero)int.Parse(row["estatus"].ToString());
                vale.sucursal = new Sucursal() { idSucursal = long.Parse(row["idSucursal"].ToString()) };
                vale.fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString());
                vale.usuarioCreacion = row["usuarioCreacion"].ToString();
                vale.maquinaCreacion = row["maquinaCreacion"].ToString();
                vale.fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString());
                vale.usuarioModificacion = row["usuarioModificacion"].ToString();
                vale.maquinaModificacion = row["maquinaModificacion"].ToString();
                vale.comentarioEstatus = row["comentarioEstatus"].ToString();
                vale.identificador = row["identificador"].ToString();
            }

            return vale;
        }
        /// <summary>
        /// Returns null when no row has the id; otherwise the voucher with its branches, but
        /// without product lines.
        /// </summary>
        public Vale valePorId(long idVale, TipoConexion tipoConexion)
        {
            Vale vale = null;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idVale", idVale));
            DataTable dt = this.ExecuteReaderParameters(selectPorId.ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                vale = new Vale();
                var row = dt.Rows[0];
                vale.idVale = long.Parse(row["idVale"].ToString());
                vale.consecutivo = int.Parse(row["consecutivo"].ToString());
                vale.origen = (OrigenMovimientoFinanciero)int.Parse(row["origen"].ToString());
                vale.fechaOrigen = Convert.ToDateTime(row["fechaOrigen"].ToString());
                vale.idOrigen = long.Parse(row["idOrigen"].ToString());
                vale.consecutivoOrigen = int.Parse(row["consecutivoOrigen"].ToString());
                vale.montoVale = double.Parse(row["montoVale"].ToString());
                vale.concepto = row["concepto"].ToString();
                vale.autoriza = row["autoriza"].ToString();
                vale.estatus = (EstatusMovimientoFinanciero)int.Parse(row["estatus"].ToString());
                vale.sucursal = new Sucursal() { idSucursal = long.Parse(row["idSucursal"].ToString()) };
                vale.fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString());
                vale.usuarioCreacion = row["usuarioCreacion"].ToString();
                vale.maquinaCreacion = row["maquinaCreacion"].ToString();
                vale.fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString());
                vale.usuarioModificacion = row["usuarioModificacion"].ToString();
                vale.maquinaModificacion = row["maquinaModificacion"].ToString();
                vale.comentarioEstatus = row["comentarioEstatus"].ToString();
                vale.identificador = row["identificador"].ToString();

                long sucursalEstatus = 0;
                // TryParse is used here because a NULL column gives empty text. In that case
                // vale.sucursalEstatus stays unset instead of throwing the way the other parsed
                // columns would.
                if (long.TryParse(row["sucursalEstatus"].ToString(), out sucursalEstatus))
                {
                    vale.sucursalEstatus = new Sucursal() { idSucursal = sucursalEstatus };
                }
            }
            return vale;
        }
    }
}
