/*
 * Declares payroll storage: Nomina periods by id, date or sucursal, their MovimientoNomina entries
 * per empleado, concept catalogs, week listings and processing. Each member takes an explicit
 * TipoConexion, and copiarNomina takes two.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioNomina
    {
        long altaMovimientoNomina(MovimientoNomina movimientoNomina, TipoConexion tipoConexion);
        List<ConceptoNomina> listaConceptosNomina(bool quitarPercepciones, TipoConexion tipoConexion);
        List<ConceptoNomina> listaConceptosVacaciones(TipoConexion tipoConexion);
        /// <summary>
        /// Combines idSucursal with an esDescargar flag and an int identificador.
        /// </summary>
        List<Nomina> listaNomina(long idSucursal, bool esDescargar, int identificador, TipoConexion tipoConexion);
        long modificarMovimientoNomina(MovimientoNomina movimientoNomina, TipoConexion tipoConexion);
        /// <summary>
        /// Movements are keyed by idMovimientoNomina together with idEmpleado here and in
        /// eliminarMovimiento, so both ids are required.
        /// </summary>
        MovimientoNomina movimientoNominaPorId(long idMovimientoNomina, long idEmpleado, TipoConexion tipoConexion);
        List<MovimientoNomina> movimientosNominaEmpleado(long idEmpleado, long idNomina, bool verPercepciones, TipoConexion tipoConexion);
        Nomina nominaPorFecha(DateTime fecha, long idSucursal, TipoConexion tipoConexion);
        Nomina nominaPorId(long idNomina, TipoConexion tipoConexion);
        List<CatalogoGenerico> semanasNomina(long idSucursal, TipoConexion tipoConexion);
        DataTable tablaMovimientosNomina(long idNomina, long idEmpleado, TipoConexion tipoConexion);
        long guardar(Nomina nomina, TipoConexion tipoConexion);
        /// <summary>
        /// Returns bool, unlike the long returned by altaMovimientoNomina and
        /// modificarMovimientoNomina.
        /// </summary>
        bool eliminarMovimiento(long idMovimientoNomina, long idEmpleado, TipoConexion tipoConexion);
        /// <summary>
        /// Takes separate origen and destino TipoConexion values plus a conNomina flag; it is the
        /// only member here that takes two connections.
        /// </summary>
        bool copiarNomina(long idNomina, bool conNomina, TipoConexion origen, TipoConexion destino);
        /// <summary>
        /// Returns nothing.
        /// </summary>
        void procesarNomina(Nomina nomina, TipoConexion tipoConexion);
    }
}
