/*
 * Wraps payroll work around one RepositorioNomina: periods, their movements, concept catalogues
 * and weeks. Most methods pass tipoConexion and return the repository's result unchanged. The
 * vacation concept list differs: a placeholder is added at its head. Migration and download move
 * whole periods between the LOCAL and SERVIDOR databases over fixed connections, whatever
 * tipoConexion holds.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class NominaModelo
    {
        /// <summary>
        /// Shared by every method of this model; the connection is still chosen per call, so one
        /// instance can serve any tipoConexion.
        /// </summary>
        private readonly RepositorioNomina repositorioNomina = new RepositorioNomina();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public long altaMovimientoNomina(MovimientoNomina movimientoNomina)
        {
            return repositorioNomina.altaMovimientoNomina(movimientoNomina, tipoConexion);
        }

        public bool eliminarMovimiento(long idMovimientoNomina, long idEmpleado)
        {
            return repositorioNomina.eliminarMovimiento(idMovimientoNomina, idEmpleado, tipoConexion);
        }

        public long guardar(Nomina nomina)
        {
            return repositorioNomina.guardar(nomina, tipoConexion);
        }

        public List<ConceptoNomina> listaConceptosNomina(bool verActivos, bool ocultarPercepciones)
        {
            return repositorioNomina.listaConceptosNomina(ocultarPercepciones, tipoConexion);
        }

        /// <summary>
        /// The vacation and sick-leave concepts after "000" (none chosen), which frmVacacionesIncapacidades
        /// resets to and refuses.
        /// </summary>
        public List<ConceptoNomina> listaConceptosVacaciones()
        {
            List<ConceptoNomina> conceptos = repositorioNomina.listaConceptosVacaciones(tipoConexion);
            // The placeholder is inserted after the query so it always sits at index 0, the first
            // item a combo shows. Its NO_VALIDO code is the value the form treats as no choice
            // made.
            conceptos.Insert(0, new ConceptoNomina { codigoConcepto = ConceptoNomina.NO_VALIDO, descripcion = "SELECCIONE..." });
            return conceptos;
        }

        public List<Nomina> listaNomina(long idSucursal, bool esDescargar, int identificador)
        {
            return repositorioNomina.listaNomina(idSucursal, esDescargar, identificador, tipoConexion);
        }

        /// <summary>
        /// MIGRAR sends the period with its movements from the branch to the server; DESCARGA_CENTRAL brings
        /// the periods of week identificador of every other branch, with their movements, from the server.
        /// </summary>
        public bool migrarDescargarMovimientosNomina(Nomina nomina, long idSucursal, ModoMovimiento modoMovimiento, int identificador)
        {
            // Any mode other than MIGRAR takes the download path below, not only DESCARGA_CENTRAL.
            // On that path nomina is never read, so it may be null.
            if (modoMovimiento == ModoMovimiento.MIGRAR)
            {
                // The copy always runs from LOCAL to SERVIDOR, whatever the instance's
                // tipoConexion holds.
                return repositorioNomina.copiarNomina(nomina.idNomina, true, TipoConexion.LOCAL, TipoConexion.SERVIDOR);
            }
            // The periods are listed from SERVIDOR with esDescargar true, for the week passed as
            // identificador.
            foreach (Nomina descargar in repositorioNomina.listaNomina(idSucursal, true, identificador, TipoConexion.SERVIDOR))
            {
                if (!repositorioNomina.copiarNomina(descargar.idNomina, true, TipoConexion.SERVIDOR, TipoConexion.LOCAL))
                {
                    // Stops at the first period that fails to copy. Periods already copied stay in
                    // LOCAL, since nothing here undoes them.
                    return false;
                }
            }
            // True also when the server lists no periods for that week, because the loop then
            // never runs.
            return true;
        }

        public long modificarMovimientoNomina(MovimientoNomina movimientoNomina)
        {
            return repositorioNomina.modificarMovimientoNomina(movimientoNomina, tipoConexion);
        }

        public List<MovimientoNomina> movimientosNominaEmpleado(long idEmpleado, long idNomina, bool verPercepciones)
        {
            return repositorioNomina.movimientosNominaEmpleado(idEmpleado, idNomina, verPercepciones, tipoConexion);
        }

        public MovimientoNomina movimientosNominaPorId(long idMovimientoNomina)
        {
            return repositorioNomina.movimientoNominaPorId(idMovimientoNomina, 0, tipoConexion);
        }

        public Nomina nominaPorFecha(DateTime fecha, long idSucursal)
        {
            return repositorioNomina.nominaPorFecha(fecha, idSucursal, tipoConexion);
        }

        public Nomina nominaPorId(long idNomina)
        {
            return repositorioNomina.nominaPorId(idNomina, tipoConexion);
        }

        public void procesarNomina(Nomina nomina)
        {
            repositorioNomina.procesarNomina(nomina, tipoConexion);
        }

        public List<CatalogoGenerico> semanasNomina(long idSucursal)
        {
            return repositorioNomina.semanasNomina(idSucursal, tipoConexion);
        }

        public DataTable tablaMovimientosNomina(long idNomina, long idEmpleado)
        {
            return repositorioNomina.tablaMovimientosNomina(idNomina, idEmpleado, tipoConexion);
        }
    }
}
