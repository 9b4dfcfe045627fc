/*
 * Declares reads and writes of Domicilio records, either alone or by idPersona; clienteDomicilio
 * takes no key. All members default to the LOCAL connection.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioDomicilio
    {
        Domicilio domicilioPorId(long idDomicilio, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long actualizarDomicilio(Domicilio domicilio, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Returns a DataTable, while domiciliosPorPersona returns a List&lt;Domicilio&gt; for the
        /// same idPersona argument.
        /// </summary>
        DataTable domiciliosPersona(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable clienteDomicilio(TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Domicilio> domiciliosPorPersona(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long guardarDomicilio(Domicilio domicilio, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
