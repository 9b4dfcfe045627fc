/*
 * Stores notices and lists the ones in force on a date for a set of types. Saving binds every
 * field, with fallbacks for null text and missing references, inserts the row in one batch and
 * reads back the generated id, which is also written into the passed object. Listing builds an IN
 * list of numbered parameters, one per type, and maps each row in id order.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccess.Repositories
{
    public class RepositorioNotificacion : RepositorioMaestro, IRepositorioNotificacion
    {
        public long entityAdd(Notificacion notificacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Null text is bound as '' and a missing origin, destination or remision as 0, so the
            // insert never receives null for these columns.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@tipo", (int)notificacion.tipo),
                new MySqlParameter("@mensaje", notificacion.mensaje ?? ""),
                new MySqlParameter("@estatus", (int)notificacion.estatus),
                new MySqlParameter("@comentarioEstatus", notificacion.comentarioEstatus ?? ""),
                new MySqlParameter("@idSucursalOrigen", notificacion.sucursalOrigen?.idSucursal ?? 0),
                new MySqlParameter("@idSucursalDestino", notificacion.sucursalDestino?.idSucursal ?? 0),
                new MySqlParameter("@idRemision", notificacion.remision?.idRemision ?? 0),
                new MySqlParameter("@inicioVigencia", notificacion.inicioVigencia),
                new MySqlParameter("@finVigencia", notificacion.finVigencia),
                new MySqlParameter("@usuarioCreacion", notificacion.usuarioCreacion ?? ""),
                new MySqlParameter("@fechaCreacion", notificacion.fechaCreacion),
                new MySqlParameter("@usuarioModificacion", notificacion.usuarioModificacion ?? ""),
                new MySqlParameter("@fechaModificacion", notificacion.fechaModificacion)
            };
            // The insert and select last_insert_id() run as one batch through the reader, so the
            // id comes from the same connection that just generated it.
            DataTable dt = ExecuteReaderParameters(string.Format("insert into {0} (tipo,mensaje,estatus,comentarioEstatus,idSucursalOrigen,idSucursalDestino,idRemision,inicioVigencia,finVigencia,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion) values (@tipo,@mensaje,@estatus,@comentarioEstatus,@idSucursalOrigen,@idSucursalDestino,@idRemision,@inicioVigencia,@finVigencia,@usuarioCreacion,@fechaCreacion,@usuarioModificacion,@fechaModificacion); select last_insert_id() as id", Tablas.NOTIFICACION), tipoConexion);
            // Rows[0] is expected to hold the id row of the batch. Its value becomes both the
            // notice's id and the return value.
            notificacion.idNotificacion = Convert.ToInt64(dt.Rows[0]["id"]);
            return notificacion.idNotificacion;
        }

        /// <summary>
        /// The notices of the given types in force at the date; consecutivo numbers them 1, 2, ... in
        /// the order they were saved.
        /// </summary>
        public List<Notificacion> notificaciones(DateTime fecha, List<TipoNotificacion> tipos, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            List<Notificacion> lista = new List<Notificacion>();
            // An empty type list returns at once, since an empty IN () is not valid SQL. A null
            // list would throw here.
            if (tipos.Count == 0) return lista;
            parameters = new List<MySqlParameter> { new MySqlParameter("@fecha", fecha) };
            // One parameter per type keeps the values bound rather than written into the text; two
            // types bind @tipo0 and @tipo1.
            for (int i = 0; i < tipos.Count; i++)
            {
                parameters.Add(new MySqlParameter("@tipo" + i, (int)tipos[i]));
            }
            // The join uses the same index as the loop above, so two types give the text tipo in
            // (@tipo0,@tipo1). The date bound as @fecha must fall between inicioVigencia and
            // finVigencia, with both ends included.
            string sql = string.Format("select idNotificacion,tipo,mensaje,estatus,comentarioEstatus,idSucursalOrigen,idSucursalDestino,inicioVigencia,finVigencia,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion from {0} where tipo in ({1}) and @fecha between inicioVigencia and finVigencia order by idNotificacion",
                Tablas.NOTIFICACION, string.Join(",", tipos.Select((t, i) => "@tipo" + i)));
            foreach (DataRow dr in ExecuteReaderParameters(sql, tipoConexion).Rows)
            {
                // consecutivo is taken from the list size before each add, so three rows get 1, 2
                // and 3 in idNotificacion order. Both branches come back as Sucursal objects that
                // hold only their ids.
                lista.Add(new Notificacion
                {
                    idNotificacion = Convert.ToInt64(dr["idNotificacion"]),
                    consecutivo = lista.Count + 1,
                    tipo = (TipoNotificacion)Convert.ToInt32(dr["tipo"]),
                    mensaje = dr["mensaje"].ToString(),
                    estatus = (EstatusNotificacion)Convert.ToInt32(dr["estatus"]),
                    comentarioEstatus = dr["comentarioEstatus"].ToString(),
                    sucursalOrigen = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursalOrigen"]) },
                    sucursalDestino = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursalDestino"]) },
                    inicioVigencia = Convert.ToDateTime(dr["inicioVigencia"]),
                    finVigencia = Convert.ToDateTime(dr["finVigencia"]),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                    usuarioModificacion = dr["usuarioModificacion"].ToString(),
                    fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"])
                });
            }
            return lista;
        }
    }
}
