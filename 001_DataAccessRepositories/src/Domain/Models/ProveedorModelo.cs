using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class ProveedorModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DataTable catalogo(bool esCombo)
        {
            return new RepositorioProveedor().catalogo(esCombo, tipoConexion);
        }

        /// <summary>
        /// An update is written; the source has no supplier insert, so another movement writes nothing.
        /// </summary>
        public void guardaMigradoDescargado(Proveedor proveedor, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                throw new NotImplementedException();
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioProveedor().actualizarProveedor(proveedor, tipoConexion);
        }

        /// <summary>
        /// Updates an existing supplier with its person and its saved addresses and returns its id. The
        /// source has no supplier or address insert yet: a new supplier (idProveedor 0) is not written,
        /// nor is a new address.
        /// </summary>
        public long guardar(Proveedor proveedor)
        {
            if (proveedor.idProveedor == 0)
                throw new NotImplementedException();
            long idProveedor = new RepositorioProveedor().actualizarProveedor(proveedor, tipoConexion);
            if (idProveedor > 0 && proveedor.persona != null)
            {
                new RepositorioPersona().actualizarPersona(proveedor.persona, tipoConexion);
                foreach (Domicilio domicilio in proveedor.persona.domicilios ?? new List<Domicilio>())
                {
                    if (domicilio.idDomicilio > 0)
                        new RepositorioDomicilio().actualizarDomicilio(domicilio, tipoConexion);
                }
            }
            return idProveedor;
        }

        public Proveedor proveedorPorId(long idProveedor)
        {
            throw new NotImplementedException();
        }
    }
}
