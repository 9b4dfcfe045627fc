using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ConsumoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly IRepositorioConsumo repositorioConsumo = new RepositorioConsumo();

        public Consumo consumoPorConsecutivo(int consecutivo)
        {
            return repositorioConsumo.consumoPorConsecutivo(consecutivo, tipoConexion);
        }

        public Consumo consumoPorId(long idConsumo)
        {
            return repositorioConsumo.consumoPorId(idConsumo, tipoConexion);
        }

        /// <summary>
        /// A new consumption (id 0) is added with the next consecutivo, else updated; its products
        /// and schedule are replaced by the ones it carries. Returns its id.
        /// </summary>
        public long guardar(Consumo consumo)
        {
            long id = consumo.idConsumo == 0 ? repositorioConsumo.entityAdd(consumo, tipoConexion) : repositorioConsumo.entityUpdate(consumo, tipoConexion);
            repositorioConsumo.guardarProductos(id, consumo.productos, tipoConexion);
            repositorioConsumo.guardarMovimientos(id, consumo.movimientos, true, tipoConexion);
            return id;
        }

        /// <summary>Saves the movements an omitted week changed (id 0 a new one).</summary>
        public bool guardarMovimientos(Consumo consumo)
        {
            return repositorioConsumo.guardarMovimientos(consumo.idConsumo, consumo.movimientos, !consumo.omitirMovimientos, tipoConexion);
        }

        public List<Consumo> listadoConsumos(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos)
        {
            return repositorioConsumo.listado(idEmpleado, idSucursal, fecha, soloActivos, tipoConexion);
        }
    }
}
