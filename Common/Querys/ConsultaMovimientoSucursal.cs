/*
 * Builds MySQL text for syncing records between branches. One query reads the pending movement
 * list for either sending or receiving. Two statements reconcile the remission-per-branch table
 * against its validation table. Each method returns a new StringBuilder; the two remission
 * statements write the branch id straight into the text, while listaMigrar binds its values as
 * parameters.
 */
using Common.ValueObjects;
using Common.Objetos;
using System.Text;

namespace Common.Querys
{
    public class ConsultaMovimientoSucursal
    {
        public StringBuilder listaMigrar(ModoMovimiento modoMovimiento)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idMovimientoSucursal, idEntidad, descripcion, tipoMovimiento, modoMovimiento, codigoModelo, identificador, idSucursalOrigen, estatus, usuarioCreacion, fechaCreacion, fechaModificacion, usuarioModificacion ");
            stringBuilder.Append($"from {Tablas.MOVIMIENTO_SUCURSAL} ");
            stringBuilder.Append("where identificador>=@identificador ");
            stringBuilder.Append("and modoMovimiento=@modoMovimiento ");

            // MIGRAR reads this branch's own movements with estatus 0. Any other mode reads
            // estatus 1 movements that came from other branches and skips those with codigoModelo
            // 17.
            if (modoMovimiento == ModoMovimiento.MIGRAR)
            {
                stringBuilder.Append("and estatus=0 ");
                stringBuilder.Append("and idSucursalOrigen=@idSucursalOrigen ");
            }
            else
            {
                stringBuilder.Append("and estatus=1 ");
                stringBuilder.Append("and idSucursalOrigen not in (@idSucursalOrigen)");
                stringBuilder.Append("and codigoModelo not in (17)");
            }

            stringBuilder.Append("order by idMovimientoSucursal, idEntidad, tipoMovimiento ");
            return stringBuilder;
        }

        /// <summary>
        /// Uses MySQL's multi-table update. For each remission row of the branch that has a
        /// validation row with the same remission and branch, it copies the status, consecutive,
        /// status date and destination from the validation row. Rows without a match stay as they
        /// are; remisionesNoExistentes returns those unmatched validation rows.
        /// </summary>
        public StringBuilder actualizarRemisionesSucursal(long idSucursal)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append($"update {Tablas.REMISION_SUCURSAL} A, ");
            stringBuilder.Append($"{Tablas.VALIDACION_REMISION_SUCURSAL} B ");
            stringBuilder.Append("set A.estatus=B.estatus, ");
            stringBuilder.Append("A.consecutivo=B.consecutivo, ");
            stringBuilder.Append("A.fechaEstatus=B.fechaEstatus, ");
            stringBuilder.Append("A.sucursalDestino=B.sucursalDestino ");
            stringBuilder.Append("where A.idRemision=B.idRemision ");
            stringBuilder.Append("and A.sucursalOrigen=B.idSucursal ");
            stringBuilder.Append($"and B.idSucursal={idSucursal}; ");
            return stringBuilder;
        }

        /// <summary>
        /// The right join keeps every validation row of the branch, and the test A.idRemision is
        /// null keeps only those with no remission row. These are exactly the rows the update above
        /// cannot reach.
        /// </summary>
        public StringBuilder remisionesNoExistentes(long idSucursal)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select B.idRemision, B.idSucursal, B.estatus, B.consecutivo, B.fechaEstatus, B.sucursalDestino ");
            stringBuilder.Append($"from {Tablas.REMISION_SUCURSAL} A ");
            stringBuilder.Append($"right join {Tablas.VALIDACION_REMISION_SUCURSAL} B on (A.idRemision=B.idRemision and A.sucursalOrigen=B.idSucursal) ");
            stringBuilder.Append($"where B.idSucursal={idSucursal} ");
            stringBuilder.Append("and A.idRemision is null; ");
            return stringBuilder;
        }
    }
}
