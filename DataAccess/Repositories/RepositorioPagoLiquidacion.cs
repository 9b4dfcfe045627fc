/*
 * Reads and updates supplier invoices through SQL built by ConsultaPagoLiquidacion. The listing
 * and the search by id share the column mapping in leer, and each adds what only its own query
 * selects: the listing adds dias, the search adds the supplier id and origin. An invoice's
 * products come back as a raw DataTable. The update writes the editable fields of one invoice,
 * matched by its id.
 */
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Supplier invoices to pay (ConsultaPagoLiquidacion): the listing, one invoice with its products,
    /// and the changes to one.
    /// </summary>
    public class RepositorioPagoLiquidacion : RepositorioMaestro, IRepositorioPagoLiquidacion
    {
        /// <summary>Invoices created between the two dates, by status and supplier as reporteDTO says.</summary>
        public List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            // Only the date part is sent, formatted year-month-day, so any time of day in the
            // report bounds is dropped.
            parameters.Add(new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd")));
            List<PagoLiquidacion> facturas = new List<PagoLiquidacion>();
            // The query text is built from reporteDTO, which drives the status and supplier
            // filters; the two dates above are sent as parameters.
            foreach (DataRow fila in ExecuteReaderParameters(new ConsultaPagoLiquidacion().listadoFaturas(reporteDTO).ToString(), tipoConexion).Rows)
            {
                PagoLiquidacion factura = leer(fila);
                // Only the listing query selects dias, so it is set here and not in leer.
                factura.dias = int.Parse(fila["dias"].ToString());
                facturas.Add(factura);
            }
            return facturas;
        }

        /// <summary>Null when there is none.</summary>
        public PagoLiquidacion buscarPagoLiquidacionPorId(long idPagoLiquidacion, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPagoLiquidacion", idPagoLiquidacion) };
            DataTable dt = ExecuteReaderParameters(new ConsultaPagoLiquidacion().buscarPagoLiquidacionPorId().ToString(), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            PagoLiquidacion pagoLiquidacion = leer(dt.Rows[0]);
            // Only the search by id selects idProveedor and origen, so they are set here and not
            // in leer.
            pagoLiquidacion.idProveedor = long.Parse(dt.Rows[0]["idProveedor"].ToString());
            pagoLiquidacion.origen = dt.Rows[0]["origen"].ToString();
            return pagoLiquidacion;
        }

        /// <summary>The columns the listing and the search by id both select.</summary>
        private static PagoLiquidacion leer(DataRow fila)
        {
            // Numbers are parsed from the cell text, and estatusFactura is parsed from its integer
            // code and cast to the enum. Both the listing query and the search query must keep
            // every column read here, or this mapping fails for that query.
            return new PagoLiquidacion
            {
                idPagoLiquidacion = long.Parse(fila["idPagoLiquidacion"].ToString()),
                descripcionProveedor = fila["descripcionProveedor"].ToString(),
                factura = fila["factura"].ToString(),
                importe = double.Parse(fila["importe"].ToString()),
                condicionesPago = int.Parse(fila["condicionesPago"].ToString()),
                fechaFactura = Convert.ToDateTime(fila["fechaFactura"]),
                fechaRevision = Convert.ToDateTime(fila["fechaRevision"]),
                fechaVencimiento = Convert.ToDateTime(fila["fechaVencimiento"]),
                fechaPago = Convert.ToDateTime(fila["fechaPago"]),
                observaciones = fila["observaciones"].ToString(),
                estatusFactura = (EstatusPagoLiquidacion)int.Parse(fila["estatusFactura"].ToString())
            };
        }

        public DataTable buscarProductosPagoLiquidacion(long idPagoLiquidacion, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPagoLiquidacion", idPagoLiquidacion) };
            // The rows are handed back untouched, with whatever columns the built query selects.
            return ExecuteReaderParameters(new ConsultaPagoLiquidacion().buscarProductosPagoLiquidacion().ToString(), tipoConexion);
        }

        public bool actualizarPagoLiquidacion(PagoLiquidacion pagoLiquidacion, TipoConexion tipoConexion)
        {
            // A null observaciones or usuarioModificacion is sent as an empty string; the row to
            // change is picked by @idPagoLiquidacion.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@factura", pagoLiquidacion.factura),
                new MySqlParameter("@importe", pagoLiquidacion.importe),
                new MySqlParameter("@condicionesPago", pagoLiquidacion.condicionesPago),
                new MySqlParameter("@fechaFactura", pagoLiquidacion.fechaFactura),
                new MySqlParameter("@fechaRevision", pagoLiquidacion.fechaRevision),
                new MySqlParameter("@fechaVencimiento", pagoLiquidacion.fechaVencimiento),
                new MySqlParameter("@observaciones", pagoLiquidacion.observaciones ?? ""),
                new MySqlParameter("@fechaPago", pagoLiquidacion.fechaPago),
                new MySqlParameter("@estatusFactura", (int)pagoLiquidacion.estatusFactura),
                new MySqlParameter("@fechaModificacion", pagoLiquidacion.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", pagoLiquidacion.usuarioModificacion ?? ""),
                new MySqlParameter("@idPagoLiquidacion", pagoLiquidacion.idPagoLiquidacion)
            };
            // True when at least one row was affected, so an id with no row gives false.
            return ExecuteNonQuery(new ConsultaPagoLiquidacion().actualizarPagoLiquidacion().ToString(), tipoConexion) > 0;
        }
    }
}
