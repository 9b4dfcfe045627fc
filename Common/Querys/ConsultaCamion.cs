/*
 * Builds the SQL text for reading and updating trucks, their spare parts and their services. Each
 * method returns a StringBuilder whose @-named parameters the caller must bind before running it,
 * and table names come from the Tablas constants. The methods keep no state and never touch the
 * database. The only branch is in serviciosCamion, which picks its filter from the id it receives.
 */
using Common.Objetos;
using System;
using System.Text;

namespace Common.Querys
{
    public class ConsultaCamion
    {
        /// <summary>
        /// Query para actualizar el camion; la creacion no cambia.
        /// </summary>
        public StringBuilder actualizarCamion()
        {
            StringBuilder sqlCamion = new StringBuilder();
            // The caller binds the sixteen set parameters plus @idCamion; an id with no matching
            // truck updates no rows.
            sqlCamion.Append(String.Format("update {0} set ", Tablas.CAMION));
            sqlCamion.Append("codigoInterno=@codigoInterno,nombre=@nombre,descripcion=@descripcion,placas=@placas,numeroSerie=@numeroSerie,capacidad=@capacidad,tipo=@tipo,modelo=@modelo,");
            sqlCamion.Append("adaptacion=@adaptacion,chofer=@chofer,combustible=@combustible,idSucursal=@idSucursal,estatus=@estatus,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion,costoViaje=@costoViaje ");
            sqlCamion.Append("where idCamion=@idCamion");
            return sqlCamion;
        }

        /// <summary>
        /// Query para obtener las refacciones del camion con su codigo y descripcion.
        /// </summary>
        public StringBuilder refaccionesCamion()
        {
            StringBuilder sqlRefacciones = new StringBuilder();
            // Each fragment ends in a space, or the next one begins with a clause after it, so the
            // appended pieces don't run together.
            sqlRefacciones.Append("select A.idCamionRefaccion,A.idCamion,A.idRefaccion,B.codigo,B.descripcion as refaccion,A.cantidad ");
            sqlRefacciones.Append(String.Format("from {0} A ", Tablas.CAMION_REFACCION));
            // The inner join drops truck-part rows whose idRefaccion has no REFACCION row; the
            // part's descripcion is returned under the column name refaccion, which is the name
            // readers of this result must use.
            sqlRefacciones.Append(String.Format("inner join {0} B on (A.idRefaccion=B.idRefaccion) ", Tablas.REFACCION));
            sqlRefacciones.Append("where A.idCamion=@idCamion ");
            sqlRefacciones.Append("order by B.codigo");
            return sqlRefacciones;
        }

        /// <summary>
        /// Query para buscar un camion por su codigo interno.
        /// </summary>
        public StringBuilder buscarCamionPorCodigo()
        {
            StringBuilder sqlCamion = new StringBuilder();
            sqlCamion.Append(String.Format("select idCamion from {0} ", Tablas.CAMION));
            // Yields only idCamion for each truck with that code; an empty result means no truck
            // has it.
            sqlCamion.Append("where codigoInterno=@codigoInterno");
            return sqlCamion;
        }

        /// <summary>
        /// Query de servicios: con 0 los del camion (@idCamion), si no el servicio (@idServicioCamion).
        /// </summary>
        public StringBuilder serviciosCamion(long idServicioCamion)
        {
            StringBuilder sqlServicios = new StringBuilder();
            sqlServicios.Append("select idServicioCamion,idCamion,descripcion,periodicidad,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion ");
            sqlServicios.Append(String.Format("from {0} ", Tablas.SERVICIO_CAMION));
            // Any value of 0 or less takes the else branch. For example, 0 lists every service of
            // @idCamion in creation order, while 12 returns only service 12 and needs
            // @idServicioCamion bound instead of @idCamion.
            if (idServicioCamion > 0)
            {
                sqlServicios.Append("where idServicioCamion=@idServicioCamion");
            }
            else
            {
                sqlServicios.Append("where idCamion=@idCamion order by fechaCreacion");
            }
            return sqlServicios;
        }

        /// <summary>
        /// Query para obtener las refacciones de un servicio con su codigo y descripcion.
        /// </summary>
        public StringBuilder refaccionesServicio()
        {
            StringBuilder sqlRefacciones = new StringBuilder();
            sqlRefacciones.Append("select A.idRefaccionServicio,A.idServicioCamion,A.idRefaccion,A.cantidad,B.codigo,B.descripcion ");
            sqlRefacciones.Append(String.Format("from {0} A ", Tablas.REFACCION_SERVICIO));
            // As in refaccionesCamion, the inner join skips lines whose part is missing, and the
            // results come back sorted by part code.
            sqlRefacciones.Append(String.Format("inner join {0} B on (A.idRefaccion=B.idRefaccion) ", Tablas.REFACCION));
            sqlRefacciones.Append("where A.idServicioCamion=@idServicioCamion ");
            sqlRefacciones.Append("order by B.codigo");
            return sqlRefacciones;
        }
    }
}
