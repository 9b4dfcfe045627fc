using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain.Models
{
    public class MovimientoSucursalModelo
    {
        private readonly RepositorioMovimientoSucursal repositorioMovimientoSucursal = new RepositorioMovimientoSucursal();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void actualizar(MovimientoSucursal movimientoSucursal)
        {
            repositorioMovimientoSucursal.entityUpdate(movimientoSucursal, tipoConexion);
        }

        /// <summary>
        /// Records the journal entry a form prepared for an entity once the entity is saved
        /// (idEntidad above 0), under the saved id; nothing when there is no entry.
        /// </summary>
        public void registrar(MovimientoSucursal movimientoSucursal, long idEntidad)
        {
            if (movimientoSucursal == null || idEntidad <= 0)
                return;
            movimientoSucursal.idEntidad = idEntidad;
            repositorioMovimientoSucursal.entityAdd(movimientoSucursal, tipoConexion);
        }

        /// <summary>
        /// Records the journal entry an uploaded or downloaded entity carries in this connection, under
        /// its own entity: the upload's for the other branches to download (estatus 1), the download's
        /// that validarEjecucionExistente finds (estatus 2).
        /// </summary>
        public void registrar(MovimientoSucursal movimientoSucursal)
        {
            registrar(movimientoSucursal, movimientoSucursal == null ? 0 : movimientoSucursal.idEntidad);
        }

        public IEnumerable<MovimientoSucursal> listaMovimientos(ModoMovimiento modoMovimiento, int identificador)
        {
            return repositorioMovimientoSucursal.listaMovimientos(modoMovimiento, identificador, tipoConexion);
        }

        /// <summary>
        /// Copies the branch's notes since fechaInicio to the validation table of both databases,
        /// updates the notes already listed and inserts into each database those it lacks.
        /// </summary>
        public void registrarRemisionSucursal(DateTime fechaInicio, long idSucursal)
        {
            List<RemisionSucursal> remisiones = repositorioMovimientoSucursal.remisionesSucursal(fechaInicio, TipoConexion.LOCAL).ToList();
            if (remisiones.Count == 0 || !repositorioMovimientoSucursal.insertarRemisionesValidar(remisiones, idSucursal))
                return;
            foreach (TipoConexion conexion in new[] { TipoConexion.LOCAL, TipoConexion.INTERNET })
            {
                HashSet<long> noExistentes = new HashSet<long>(repositorioMovimientoSucursal.remisionesNoExistentes(remisiones, idSucursal, conexion).Select(x => x.idRemision));
                List<RemisionSucursal> faltantes = remisiones.Where(x => noExistentes.Contains(x.idRemision)).ToList();
                if (faltantes.Count > 0)
                    repositorioMovimientoSucursal.registrarRemisionSucursalFaltantes(faltantes, conexion);
            }
        }

        public IEnumerable<RemisionSucursal> remisionesSucursal(DateTime fechaInicio, TipoConexion tipoConexion)
        {
            return repositorioMovimientoSucursal.remisionesSucursal(fechaInicio, tipoConexion);
        }

        public bool validarEjecucionExistente(long idMovimientoSucursal)
        {
            return repositorioMovimientoSucursal.validarEjecucionExistente(idMovimientoSucursal, tipoConexion);
        }
    }
}
