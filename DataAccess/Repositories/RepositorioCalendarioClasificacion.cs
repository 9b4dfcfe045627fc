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
    /// The ABC classification runs (calendarioclasificacion), each over a period of sales.
    /// </summary>
    public class RepositorioCalendarioClasificacion : RepositorioMaestro, IRepositorioCalendarioClasificacion
    {
        /// <summary>
        /// The -1 "no period chosen" entry, then the runs, latest first; textoClasificacion is the period
        /// ("dd/MM/yyyy - dd/MM/yyyy").
        /// </summary>
        public List<CalendarioClasificacion> listaEjecuciones(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            List<CalendarioClasificacion> ejecuciones = new List<CalendarioClasificacion> { new CalendarioClasificacion { idCalendarioClasificacion = -1, textoClasificacion = "SELECCIONE..." } };
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idCalendarioClasificacion,fechaInicial,fechaFinal from {0} order by fechaInicial desc,idCalendarioClasificacion desc", Tablas.CALENDARIO_CLASIFICACION), tipoConexion).Rows)
            {
                ejecuciones.Add(new CalendarioClasificacion
                {
                    idCalendarioClasificacion = Convert.ToInt32(dr["idCalendarioClasificacion"]),
                    textoClasificacion = string.Format("{0:dd/MM/yyyy} - {1:dd/MM/yyyy}", Convert.ToDateTime(dr["fechaInicial"]), Convert.ToDateTime(dr["fechaFinal"]))
                });
            }
            return ejecuciones;
        }

        /// <summary>
        /// The purchase calculator of a run for a branch: each active classified product with its sales,
        /// daily average over the run's days, supplier, safety and review days, stock, and the quantity
        /// to buy (daily average times those days, less the stock, never below 0).
        /// </summary>
        public DataTable obtenerCalculadorCompras(CalendarioClasificacion calendarioClasificacion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idCalendarioClasificacion", calendarioClasificacion.idCalendarioClasificacion),
                new MySqlParameter("@idSucursal", calendarioClasificacion.idSucursal)
            };
            string promedio = "A.cantidadVendida/nullif(datediff(C.fechaFinal,C.fechaInicial),0)";
            return ExecuteReaderParameters(string.Format("select B.codigoInterno as 'CODIGO', B.descripcion as 'DESCRIPCION DEL PRODUCTO', D.descripcion as 'U.C', A.clasificacion as 'CLASIFICACION', " +
                "A.cantidadVendida as 'VENTAS EN UNIDADES', truncate({0},2) as 'PROM VENTA DIARIA (U.C.)', B.diasEntregaProveedor as 'DIAS DE ENTREGA DEL PROVEEDOR', " +
                "B.diasSeguridad as 'DIAS DE SEGURIDAD', B.cicloRevision as 'CICLO DE REVISION', ifnull(E.existencia,0) as 'EXISTENCIA', " +
                "greatest(ifnull(ceiling({0}*(B.diasEntregaProveedor+B.diasSeguridad+B.cicloRevision)-ifnull(E.existencia,0)),0),0) as 'CANTIDAD A COMPRAR' " +
                "from {1} A inner join {2} B on (A.idProducto=B.idProducto) inner join {3} C on (A.idCalendarioClasificacion=C.idCalendarioClasificacion) " +
                "left join {4} D on (B.idUnidadCompra=D.idUnidadCompra) left join {5} E on (A.idProducto=E.idProducto and A.idSucursal=E.idSucursal) " +
                "where A.idCalendarioClasificacion=@idCalendarioClasificacion and A.idSucursal=@idSucursal and B.estatus=1 order by A.clasificacion, B.descripcion",
                promedio, Tablas.PRODUCTO_CLASIFICACION, Tablas.PRODUCTO, Tablas.CALENDARIO_CLASIFICACION, Tablas.UNIDAD_COMPRA, Tablas.PRODUCTO_SUCURSAL), tipoConexion);
        }
    }
}
