/*
 * Reads and saves suppliers on the connection named by tipoConexion (LOCAL by default), creating a
 * fresh RepositorioProveedor, RepositorioPersona or RepositorioDomicilio for each call. guardar
 * writes the supplier first, then its person, then each of the person's addresses. It records a
 * branch movement for every row through one shared MovimientoSucursalModelo.
 * guardaMigradoDescargado writes a row received by migration and records the movement that row
 * carries.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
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

        public void guardaMigradoDescargado(Proveedor proveedor, TipoMovimiento tipoMovimiento)
        {
            // The two checks are independent. A kind that is neither writes nothing but still
            // records the movement.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioProveedor().guardarProveedor(proveedor, tipoConexion);
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioProveedor().actualizarProveedor(proveedor, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(proveedor.movimientoSucursal);
        }

        /// <summary>
        /// Saves a supplier with its person and addresses and returns its id: a new supplier
        /// (idProveedor 0) is inserted after its new person, an existing one updated; new addresses
        /// are inserted for the person, saved ones updated.
        /// </summary>
        public long guardar(Proveedor proveedor)
        {
            long idProveedor, idPersona = 0;
            MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo { tipoConexion = tipoConexion };
            if (proveedor.idProveedor == 0)
            {
                // For a new supplier, a person that already has an id is not saved here, so
                // idPersona stays 0 and the person's entry below is recorded under 0.
                if (proveedor.persona != null && proveedor.persona.idPersona == 0)
                    idPersona = new RepositorioPersona().guardarPersona(proveedor.persona, tipoConexion);
                idProveedor = new RepositorioProveedor().guardarProveedor(proveedor, tipoConexion);
            }
            else
            {
                idProveedor = new RepositorioProveedor().actualizarProveedor(proveedor, tipoConexion);
                // The person is updated only after the supplier update returned a positive id.
                if (idProveedor > 0 && proveedor.persona != null)
                    idPersona = new RepositorioPersona().actualizarPersona(proveedor.persona, tipoConexion);
            }
            movimientoSucursalModelo.registrar(proveedor.movimientoSucursal, idProveedor);
            // A supplier save returning 0 or less skips the person and every address, so only the
            // supplier's own entry has been recorded.
            if (idProveedor > 0 && proveedor.persona != null)
            {
                movimientoSucursalModelo.registrar(proveedor.persona.movimientoSucursal, idPersona);
                // A null address list is treated as empty.
                foreach (Domicilio domicilio in proveedor.persona.domicilios ?? new List<Domicilio>())
                {
                    long idDomicilio;
                    if (domicilio.idDomicilio > 0)
                        idDomicilio = new RepositorioDomicilio().actualizarDomicilio(domicilio, tipoConexion);
                    else
                    {
                        // A new address is given the supplier's person before it is inserted;
                        // addresses already saved keep the person they have.
                        domicilio.persona = proveedor.persona;
                        idDomicilio = new RepositorioDomicilio().guardarDomicilio(domicilio, tipoConexion);
                    }
                    movimientoSucursalModelo.registrar(domicilio.movimientoSucursal, idDomicilio);
                }
            }
            return idProveedor;
        }

        /// <summary>A supplier with its person and the person's addresses; null when there is none.</summary>
        public Proveedor proveedorPorId(long idProveedor)
        {
            Proveedor proveedor = new RepositorioProveedor().proveedorPorId(idProveedor, tipoConexion);
            if (proveedor != null)
                proveedor.persona = new PersonaModelo { tipoConexion = tipoConexion }.personaPorId(proveedor.persona.idPersona) ?? proveedor.persona;
            return proveedor;
        }
    }
}
