/*
 * Reads and writes phone rows in the Tablas.TELEFONO table, each tied to a parent record by
 * idEntidad, over the MySQL client. The SQL text is built once in the constructor and kept in
 * StringBuilder fields. Each public method replaces the inherited parameters list and then calls
 * the base class's ExecuteReaderParameters or ExecuteNonQuery, which take no parameter list of
 * their own, so the list must be filled before each call. On a MariaDB connection an insert can
 * first ask the server for a time-based id. Reads turn DataTable rows into Telefono objects by
 * parsing each column's text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using Common.Querys;

namespace DataAccess.Repositories
{
    public class RepositorioTelefono : RepositorioMaestro, IRepositorioTelefono
    {
        private StringBuilder insert;
        private StringBuilder select;
        private StringBuilder update;
        private StringBuilder delete;
        private StringBuilder selectObtenerId;
        private StringBuilder validarNumeroExistente;
        private StringBuilder selectTelefonoPorId;

        public RepositorioTelefono()
        {
            // Columns and placeholders run in the same order, so a new column needs a placeholder
            // here and a matching parameter in entityAdd.
            this.insert = new StringBuilder($"insert into {Tablas.TELEFONO} (idTelefono,idEntidad,codigoModelo,telefono,tipo,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion,nombre) values (@idTelefono,@idEntidad,@codigoModelo,@telefono,@tipo,@usuarioCreacion,@fechaCreacion,@usuarioModificacion,@fechaModificacion,@nombre)");
            // usuarioCreacion and usuarioModificacion are not selected, so phones returned by
            // telefonosEntidad keep those properties at their defaults.
            this.select = new StringBuilder($"select idTelefono,idEntidad,codigoModelo,telefono,tipo,fechaCreacion,fechaModificacion,nombre from {Tablas.TELEFONO} where idEntidad=@idEntidad");
            // Only the number, name and modification audit fields change; tipo and codigoModelo
            // stay as stored. Because both keys must match, an id paired with the wrong idEntidad
            // updates nothing.
            this.update = new StringBuilder($"update {Tablas.TELEFONO} set telefono=@telefono,usuarioModificacion=@usuarioModificacion, fechaModificacion=@fechaModificacion, nombre=@nombre where idTelefono=@idTelefono and idEntidad=@idEntidad");
            // The id is CODIGO_MODELO followed by the first 16 characters of the server clock
            // formatted down to microseconds: 14 digits from year to second plus the first two
            // fractional digits, that is hundredths of a second. A prefix of 7 gives a 17-digit
            // number starting with 7.
            this.selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idTelefono");
            this.validarNumeroExistente = new StringBuilder($"select idTelefono from {Tablas.TELEFONO} where telefono=@telefono and idTelefono<>@idTelefono");
            this.selectTelefonoPorId = new StringBuilder($"select idTelefono,idEntidad,codigoModelo,telefono,tipo,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion,nombre from {Tablas.TELEFONO} where idTelefono=@idTelefono");
            this.delete = new StringBuilder($"delete from {Tablas.TELEFONO} where idTelefono=@idTelefono");
        }

        public long entityAdd(Telefono telefono, TipoConexion tipoConexion)
        {
            long id = 0;

            this.parameters = new List<MySqlParameter>();
            // An id is generated only when idTelefono is still 0 and the connection is MariaDB;
            // any other connection inserts whatever idTelefono holds. If the id query returns no
            // row, the method returns 0 and nothing is inserted.
            if (telefono.idTelefono == 0 && tipoConexion == TipoConexion.MariaDB)
            {
                this.parameters.Add(new MySqlParameter("@CODIGO_MODELO", telefono.CODIGO_MODELO));
                DataTable dt = this.ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                if (dt.Rows.Count == 0)
                {
                    return id;
                }
                DataRow row = dt.Rows[0];
                // The generated id is written back into the passed Telefono before the insert
                // runs. long.Parse throws OverflowException when prefix and timestamp together
                // pass the long range, which a three-digit prefix of 923 or more already does.
                telefono.idTelefono = long.Parse(row["idTelefono"].ToString());
            }

            // Clears the @CODIGO_MODELO parameter of the id query so that only the insert's
            // parameters are sent.
            this.parameters.Clear();
            this.parameters.Add(new MySqlParameter("@idTelefono", telefono.idTelefono));
            this.parameters.Add(new MySqlParameter("@idEntidad", telefono.idEntidad));
            this.parameters.Add(new MySqlParameter("@codigoModelo", telefono.codigoModelo));
            this.parameters.Add(new MySqlParameter("@telefono", telefono.telefono));
            this.parameters.Add(new MySqlParameter("@tipo", telefono.tipo));
            this.parameters.Add(new MySqlParameter("@usuarioCreacion", telefono.usuarioCreacion));
            this.parameters.Add(new MySqlParameter("@fechaCreacion", telefono.fechaCreacion));
            this.parameters.Add(new MySqlParameter("@usuarioModificacion", telefono.usuarioModificacion));
            this.parameters.Add(new MySqlParameter("@fechaModificacion", telefono.fechaModificacion));
            this.parameters.Add(new MySqlParameter("@nombre", telefono.nombre));

            // The stored idTelefono is returned only when the insert affected a row; otherwise the
            // result is 0.
            int res = this.ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (res > 0)
            {
                id = telefono.idTelefono;
            }

            return id;
        }

        /// <summary>
        /// Returns the number of rows deleted, which is 0 when no phone has that id.
        /// </summary>
        public int entityRemove(long idTelefono, TipoConexion tipoConexion)
        {
            int res = 0;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idTelefono", idTelefono));

            res = this.ExecuteNonQuery(delete.ToString(), tipoConexion);

            return res;
        }

        /// <summary>
        /// Returns idTelefono when the update affected a row, and 0 when no row matched both
        /// idTelefono and idEntidad.
        /// </summary>
        public long entityUpdate(Telefono telefono, TipoConexion tipoConexion)
        {
            long res = 0;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idTelefono", telefono.idTelefono));
            this.parameters.Add(new MySqlParameter("@idEntidad", telefono.idEntidad));
            this.parameters.Add(new MySqlParameter("@telefono", telefono.telefono));
            this.parameters.Add(new MySqlParameter("@usuarioModificacion", telefono.usuarioModificacion));
            this.parameters.Add(new MySqlParameter("@fechaModificacion", telefono.fechaModificacion));
            this.parameters.Add(new MySqlParameter("@nombre", telefono.nombre));

            int result = this.ExecuteNonQuery(update.ToString(), tipoConexion);
            if (result > 0)
            {
                res = telefono.idTelefono;
            }
            return res;
        }

        /// <summary>
        /// Returns an empty list, not null, when the entity has no phones.
        /// </summary>
        public IEnumerable<Telefono> telefonosEntidad(long idEntidad, TipoConexion tipoConexion)
        {
            List<Telefono> listaTelefonos = new List<Telefono>();

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idEntidad", idEntidad));

            DataTable dt = this.ExecuteReaderParameters(select.ToString(), tipoConexion);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // A NULL in a numeric or date column becomes an empty string, which makes
                    // Parse or ToDateTime throw. tipo is read as an integer and cast to
                    // TipoTelefono without checking that it is a defined member.
                    listaTelefonos.Add(new Telefono()
                    {
                        idTelefono = long.Parse(row["idTelefono"].ToString()),
                        idEntidad = long.Parse(row["idEntidad"].ToString()),
                        codigoModelo = int.Parse(row["codigoModelo"].ToString()),
                        telefono = row["telefono"].ToString(),
                        tipo = (TipoTelefono)int.Parse(row["tipo"].ToString()),
                        fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString()),
                        fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString()),
                        nombre = row["nombre"].ToString()
                    });
                }
            }

            return listaTelefonos;
        }

        public long validarTelefonoExistente(string telefono, long idTelefono, TipoConexion tipoConexion)
        {
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@telefono", telefono));
            this.parameters.Add(new MySqlParameter("@idTelefono", idTelefono));

            DataTable dt = this.ExecuteReaderParameters(new ConsultaVarias().validarTelefonoExistente(idTelefono).ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns null when no row has the id. Otherwise it maps the first row, including the
        /// creation and modification users that telefonosEntidad does not read.
        /// </summary>
        public Telefono telefonoPorId(long idTelefono, TipoConexion tipoConexion)
        {
            Telefono telefonoAux = null;

            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idTelefono", idTelefono));

            DataTable dt = this.ExecuteReaderParameters(selectTelefonoPorId.ToString(), tipoConexion);

            if (dt.Rows.Count > 0)
            {
                telefonoAux = new Telefono();
                var row = dt.Rows[0];
                telefonoAux.idTelefono = long.Parse(row["idTelefono"].ToString());
                telefonoAux.idEntidad = long.Parse(row["idEntidad"].ToString());
                telefonoAux.codigoModelo = int.Parse(row["codigoModelo"].ToString());
                telefonoAux.telefono = row["telefono"].ToString();
                telefonoAux.tipo = (TipoTelefono)int.Parse(row["tipo"].ToString());
                telefonoAux.usuarioCreacion = row["usuarioCreacion"].ToString();
                telefonoAux.fechaCreacion = Convert.ToDateTime(row["fechaCreacion"].ToString());
                telefonoAux.usuarioModificacion = row["usuarioModificacion"].ToString();
                telefonoAux.fechaModificacion = Convert.ToDateTime(row["fechaModificacion"].ToString());
                telefonoAux.nombre = row["nombre"].ToString();
            }

            return telefonoAux;
        }
    }
}
