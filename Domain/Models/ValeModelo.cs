/*
 * Vouchers are searched, saved, written from another database and marked as used through a
 * RepositorioVale, each call forwarding tipoConexion. utilizar finds a voucher by reference and
 * rewrites its status, comment, modification date and status branch from UsuarioLoginCache. It
 * then attaches a fresh EDITAR movement and saves through guardar, which writes the voucher and
 * registers that movement through MovimientoSucursalModelo.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class ValeModelo
    {
        private readonly RepositorioVale repositorioVale = new RepositorioVale();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Vale buscar(Vale vale)
        {
            return repositorioVale.buscar(vale, tipoConexion);
        }

        public Vale buscarPorReferencia(string referencia)
        {
            return repositorioVale.buscarPorReferencia(referencia, tipoConexion);
        }

        public void guardaMigradoDescargado(Vale vale, TipoMovimiento tipoMovimiento)
        {
            // INSERTAR adds and ACTUALIZACION updates. Other movement types write nothing, but the
            // movement is still registered.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioVale.entityAdd(vale, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioVale.entityUpdate(vale, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(vale.movimientoSucursal);
        }

        /// <summary>
        /// A new voucher (idVale 0) is inserted and gets its consecutivo; an existing one is updated.
        /// The journal entry is recorded under the saved voucher's id.
        /// </summary>
        public long guardar(Vale vale)
        {
            // idVale 0 picks entityAdd; any other value picks entityUpdate, and id holds that
            // call's result.
            long id = vale.idVale == 0 ? repositorioVale.entityAdd(vale, tipoConexion) : repositorioVale.entityUpdate(vale, tipoConexion);
            // The second argument is the voucher's idVale when the write returned a positive
            // value, and 0 otherwise.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(vale.movimientoSucursal, id > 0 ? vale.idVale : 0);
            return id;
        }

        /// <summary>
        /// The voucher paid with (reference identificador-consecutivo) is used up by the paying branch,
        /// journaled as frmVales journals a status change; 0 when it is not found.
        /// </summary>
        public long utilizar(string referencia, string comentario)
        {
            Vale vale = buscarPorReferencia(referencia);
            // A reference that matches no voucher returns 0 before anything is changed or
            // journaled.
            if (vale == null)
                return 0;
            vale.estatus = EstatusMovimientoFinanciero.UTILIZADO;
            vale.comentarioEstatus = comentario;
            vale.fechaModificacion = DateTime.Now;
            // UsuarioLoginCache.sucursalActual is read here and again for idSucursalOrigen below,
            // so it must already be set, as iniciarSesion does on a successful sign-in.
            vale.sucursalEstatus = UsuarioLoginCache.sucursalActual;
            // codigoModelo comes from int.Parse of the voucher's CODIGO_MODELO string, which
            // throws if that text is not an integer. Both dates take the current time.
            vale.movimientoSucursal = new MovimientoSucursal
            {
                modoMovimiento = ModoMovimiento.LOCAL, tipoMovimiento = TipoMovimiento.EDITAR, descripcion = "Modificación de Vale", codigoModelo = int.Parse(vale.CODIGO_MODELO),
                idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal, usuarioCreacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            };
            // guardar takes the update path when the found voucher carries a nonzero idVale, and
            // its result is returned unchanged.
            return guardar(vale);
        }

        public Vale valePorId(long idVale)
        {
            return repositorioVale.valePorId(idVale, tipoConexion);
        }

        public bool validarValeExistente(long idOrigen)
        {
            return repositorioVale.validarValeExistente(idOrigen, tipoConexion);
        }

        public Vale validarValeExistente(long idOrigen, OrigenMovimientoFinanciero origen)
        {
            return repositorioVale.validarValeExistente(idOrigen, origen, tipoConexion);
        }
    }
}
