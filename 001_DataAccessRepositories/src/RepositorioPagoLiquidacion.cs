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
    /// Supplier invoices to pay (ConsultaPagoLiquidacion).
    /// </summary>
    public class RepositorioPagoLiquidacion : RepositorioMaestro, IRepositorioPagoLiquidacion
    {
        /// <summary>Invoices created between the two dates, by status and supplier as reporteDTO says.</summary>
        public List<PagoLiquidacion> listadoFacturas(ReporteDTO reporteDTO, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@fechaInicio", reporteDTO.fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", reporteDTO.fechaFin.ToString("yyyy-MM-dd")));
            List<PagoLiquidacion> facturas = new List<PagoLiquidacion>();
            foreach (DataRow fila in ExecuteReaderParameters(new ConsultaPagoLiquidacion().listadoFaturas(reporteDTO).ToString(), tipoConexion).Rows)
            {
                facturas.Add(new PagoLiquidacion
                {
                    descripcionProveedor = fila["descripcionProveedor"].ToString(),
                    factura = fila["factura"].ToString(),
                    importe = double.Parse(fila["importe"].ToString()),
                    fechaFactura = Convert.ToDateTime(fila["fechaFactura"]),
                    fechaVencimiento = Convert.ToDateTime(fila["fechaVencimiento"]),
                    fechaPago = Convert.ToDateTime(fila["fechaPago"]),
                    estatusFactura = (EstatusPagoLiquidacion)int.Parse(fila["estatusFactura"].ToString()),
                    dias = int.Parse(fila["dias"].ToString())
                });
            }
            return facturas;
        }
    }
}
