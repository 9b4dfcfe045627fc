using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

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
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioVale.entityAdd(vale, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioVale.entityUpdate(vale, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(vale.movimientoSucursal);
        }

        /// <summary>
        /// A new voucher (idVale 0) is inserted and gets its id and consecutivo (returned); an existing
        /// one is updated. Its movement is recorded under its idVale.
        /// </summary>
        public long guardar(Vale vale)
        {
            long id = vale.idVale == 0 ? repositorioVale.entityAdd(vale, tipoConexion) : repositorioVale.entityUpdate(vale, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(vale.movimientoSucursal, id > 0 ? vale.idVale : 0);
            return id;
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
