/*
 * Declares storage for clientes and the records attached to them: incidencias and datos fiscales.
 * Every member takes an explicit TipoConexion except catalogo, which takes only aplicaCredito.
 * Datos fiscales are registered and updated on their own, and relacionarDatosFiscalesCliente takes
 * both the datos fiscales id and the cliente id.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioCliente
    {
        long entityAdd(Cliente cliente, TipoConexion tipoConexion);
        IEnumerable<CatalogoCliente> catalogo(bool aplicaCredito);
        long entityUpdate(Cliente cliente, TipoConexion tipoConexion);
        Cliente clientePorId(long idCliente, TipoConexion tipoConexion);
        /// <summary>
        /// Returns only a bool for a teléfono, whereas clientePorTelefono returns a
        /// List&lt;Cliente&gt;, so that caller must handle zero or several matches.
        /// </summary>
        bool buscarClientePorTelefono(string telefono, TipoConexion tipoConexion);
        long guardarIncidencia(IncidenciaCliente incidenciaCliente, TipoConexion tipoConexion);
        long actualizarIncidencia(IncidenciaCliente incidenciaCliente, TipoConexion tipoConexion);
        IncidenciaCliente incidenciaClientePorId(long idIncidenciaCliente, TipoConexion tipoConexion);
        List<IncidenciaCliente> incidenciasCliente(long idCliente, TipoConexion tipoConexion);
        long registrarDatosFiscales(DatosFiscales datosFiscales, TipoConexion tipoConexion);
        long actualizarDatosFiscales(DatosFiscales datosFiscales, TipoConexion tipoConexion);
        /// <summary>
        /// Takes three possible keys (idCliente, idDatosFiscales and rfc) with two bool flags
        /// (porIdDatosFiscales and porRfc); callers must pass all five arguments on every call.
        /// </summary>
        DatosFiscales obtenerDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales, string rfc, bool porRfc, TipoConexion tipoConexion);
        int actualizarRegimenFiscal(long idDatosFiscales, string regimenFiscal, string usoCfdi, TipoConexion tipoConexion);
        IEnumerable<DatosFiscales> catalogoDatosFiscales(TipoConexion tipoConexion);
        /// <summary>
        /// Takes an idCliente alongside the rfc, so the check is made with a cliente in hand rather
        /// than on the rfc alone.
        /// </summary>
        bool validarRfcExistente(string rfc, long idCliente, TipoConexion tipoConexion);
        int relacionarDatosFiscalesCliente(long idDatosFiscales, long idCliente, TipoConexion tipoConexion);
        List<Cliente> clientePorTelefono(string telefono, TipoConexion tipoConexion);
    }
}
