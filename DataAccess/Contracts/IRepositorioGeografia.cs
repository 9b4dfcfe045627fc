/*
 * Declares geography catalogs plus a colonia read and write. Estados are listed by idPais,
 * municipios and ciudades by idEstado, and colonias by idMunicipio. All members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioGeografia
    {
        /// <summary>
        /// Only catalogoPaises takes a textoSeleccion string besides esCombo.
        /// </summary>
        List<Pais> catalogoPaises(bool esCombo, string textoSeleccion, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Estado> catalogoEstados(int idPais, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Municipio> catalogoMunicipios(int idEstado, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Ciudad> catalogoCiudades(int idEstado, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Colonia> catalogoColonias(int idMunicipio, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Takes a long id, while the catalogs above take int ids.
        /// </summary>
        Colonia coloniaPorId(long idColonia, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardarColonia(Colonia colonia, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizarColonia(Colonia colonia, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
