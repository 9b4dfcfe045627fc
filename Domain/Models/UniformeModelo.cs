/*
 * Uniforms are listed, read by id or code, saved, and written from another database through a
 * RepositorioUniformes held by the instance. Writes and the lookups by id or code forward
 * tipoConexion, while the catalog call passes only esCombo.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class UniformeModelo
    {
        private readonly RepositorioUniformes repositorioUniformes = new RepositorioUniformes();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<Uniforme> catalogo(bool esCombo)
        {
            return repositorioUniformes.catalogo(esCombo);
        }

        public long guardar(Uniforme uniforme)
        {
            // An idUniforme of 0 marks a new uniform, which is added. Any other id is updated, and
            // the returned long is the repository's result for whichever path ran.
            if (uniforme.idUniforme == 0)
                return repositorioUniformes.entityAdd(uniforme, tipoConexion);
            return repositorioUniformes.entityUpdate(uniforme, tipoConexion);
        }

        public void guardaMigradoDescargado(Uniforme uniforme, TipoMovimiento tipoMovimiento)
        {
            // Other movement types skip the write but still reach the journal entry below.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioUniformes.entityAdd(uniforme, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioUniformes.entityUpdate(uniforme, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(uniforme.movimientoSucursal);
        }

        public Uniforme uniformePorCodigo(string codigo)
        {
            return repositorioUniformes.uniformePorCodigo(codigo, tipoConexion);
        }

        public Uniforme uniformePorId(long idUniforme)
        {
            return repositorioUniformes.uniformePorId(idUniforme, tipoConexion);
        }
    }
}
