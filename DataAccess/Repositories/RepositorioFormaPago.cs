/*
 * Reads every payment method from the FORMA_PAGO table, ordered by id, and maps each row to a
 * FormaPago carrying its id, description and reference flag. The query binds nothing, so the
 * shared parameters list is replaced by an empty one before it runs.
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
    /// The payment methods (formapago) and whether each needs a reference.
    /// </summary>
    public class RepositorioFormaPago : RepositorioMaestro, IRepositorioFormaPago
    {
        public List<FormaPago> catalogo(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            List<FormaPago> formasPago = new List<FormaPago>();
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idFormaPago,descripcion,requiereReferencia from {0} order by idFormaPago", Tablas.FORMA_PAGO), tipoConexion).Rows)
            {
                // Convert.ToBoolean turns a numeric column value into false for 0 and true for any
                // other number.
                formasPago.Add(new FormaPago { idFormaPago = Convert.ToInt32(dr["idFormaPago"]), descripcion = dr["descripcion"].ToString(), requiereReferencia = Convert.ToBoolean(dr["requiereReferencia"]) });
            }
            return formasPago;
        }
    }
}
