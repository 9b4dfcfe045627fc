/*
 * Handles client reads and writes through one RepositorioCliente, passing tipoConexion on almost
 * every call. Reads of a client by id or by phone are completed by conPersona, which loads the
 * person through PersonaModelo on the same connection and keeps only active addresses. Writes
 * either apply downloaded inserts and updates for clients, incidents and fiscal data, or save from
 * the screens, choosing insert or update by a zero id. Both kinds of write then register the
 * branch movement with MovimientoSucursalModelo, and the screen saves also pass the resulting id.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain.Models
{
    public class ClienteModelo
    {
        private readonly RepositorioCliente repositorioCliente = new RepositorioCliente();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>Sets the regime and CFDI use of a fiscal record.</summary>
        public void actualizarRegimenFiscal(long idDatosFiscales, string regimenFiscal, string usoCfdi)
        {
            repositorioCliente.actualizarRegimenFiscal(idDatosFiscales, regimenFiscal, usoCfdi, tipoConexion);
        }

        public IEnumerable<CatalogoCliente> catalogo(bool aplicaCredito)
        {
            // No connection is passed here, so tipoConexion has no effect on this catalogue.
            return repositorioCliente.catalogo(aplicaCredito);
        }

        public IEnumerable<DatosFiscales> catalogoDatosFiscales()
        {
            return repositorioCliente.catalogoDatosFiscales(tipoConexion);
        }

        /// <summary>The client with its person (name, type) and its active addresses, as the screens read it.</summary>
        public Cliente clientePorId(long idCliente)
        {
            return conPersona(repositorioCliente.clientePorId(idCliente, tipoConexion));
        }

        public List<Cliente> clientePorTelefono(string telefono)
        {
            List<Cliente> clientes = repositorioCliente.clientePorTelefono(telefono, tipoConexion);
            // A null list is returned as null. Otherwise each client is completed in place,
            // because conPersona changes the object it is given.
            clientes?.ForEach(c => conPersona(c));
            return clientes;
        }

        private Cliente conPersona(Cliente cliente)
        {
            // A null client yields null without any lookup. Otherwise the person is read again on
            // the same connection by the id the client already carries.
            Persona persona = cliente == null ? null : new PersonaModelo { tipoConexion = tipoConexion }.personaPorId(cliente.persona.idPersona);
            // When no person is found, the client keeps the person it came with, with its
            // addresses unfiltered.
            if (persona != null)
            {
                // Inactive addresses are dropped; for example, three addresses with one inactive
                // leave two on the client.
                persona.domicilios = persona.domicilios.Where(d => d.activa).ToList();
                cliente.persona = persona;
            }
            return cliente;
        }

        public void guardaMigradoDescargado(Cliente cliente, TipoMovimiento tipoMovimiento)
        {
            // Any other movement type writes nothing, yet the client's movement is still
            // registered.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCliente.entityAdd(cliente, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCliente.entityUpdate(cliente, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(cliente.movimientoSucursal);
        }

        public void guardaMigradoDescargado(IncidenciaCliente incidenciaCliente, TipoMovimiento tipoMovimiento)
        {
            // Same pattern for incidents: an insert or update by movement type, followed by the
            // movement registration.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCliente.guardarIncidencia(incidenciaCliente, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCliente.actualizarIncidencia(incidenciaCliente, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(incidenciaCliente.movimientoSucursal);
        }

        public void guardaMigradoDescargado(DatosFiscales datosFiscales, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCliente.registrarDatosFiscales(datosFiscales, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCliente.actualizarDatosFiscales(datosFiscales, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(datosFiscales.movimientoSucursal);
        }

        public long guardarDatosFiscales(DatosFiscales datosFiscales)
        {
            // idDatosFiscales 0 registers a new record and any other value updates it. The id
            // returned, say 12, is passed to the movement record below.
            long id = datosFiscales.idDatosFiscales == 0 ? repositorioCliente.registrarDatosFiscales(datosFiscales, tipoConexion) : repositorioCliente.actualizarDatosFiscales(datosFiscales, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(datosFiscales.movimientoSucursal, id);
            return id;
        }

        /// <summary>
        /// Registers the client and links it to the employee; returns the new idCliente or 0.
        /// </summary>
        public long guardarEmpleadoCliente(Cliente cliente, long idEmpleado)
        {
            // Both fields are set on the caller's own object before entityAdd reads it. The
            // movement below is registered with whatever id comes back, 0 included.
            cliente.altaEmpleadoCliente = true;
            cliente.idEmpleado = idEmpleado;
            long id = repositorioCliente.entityAdd(cliente, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(cliente.movimientoSucursal, id);
            return id;
        }

        public IncidenciaCliente incidenciaClientePorId(long idIncidenciaCliente)
        {
            return repositorioCliente.incidenciaClientePorId(idIncidenciaCliente, tipoConexion);
        }

        public List<IncidenciaCliente> incidenciasCliente(long idCliente)
        {
            return repositorioCliente.incidenciasCliente(idCliente, tipoConexion);
        }

        public DatosFiscales obtenerDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales, string rfc, bool porRfc)
        {
            return repositorioCliente.obtenerDatosFiscales(idCliente, idDatosFiscales, porIdDatosFiscales, rfc, porRfc, tipoConexion);
        }

        /// <summary>-1 when the client already has another fiscal record, else the rows updated.</summary>
        public int relacionarDatosFiscalesCliente(long idDatosFiscales, long idCliente)
        {
            return repositorioCliente.relacionarDatosFiscalesCliente(idDatosFiscales, idCliente, tipoConexion);
        }

        public bool validarRfcExistente(string rfc, long idCliente)
        {
            return repositorioCliente.validarRfcExistente(rfc, idCliente, tipoConexion);
        }
    }
}
