/*
 * Builds two queries that list branch remissions created on or after a bound @fecha, under the
 * same column names. One derives the rows from the local remission, client, address and flow
 * tables. The other reads rows already stored in the branch remission table. The two differ in
 * what sucursalOrigen and sucursalDestino hold: ids in the local query, branch descriptions in the
 * other.
 */
namespace Common.Querys
{
    using Common.Objetos;
    using System.Text;

    public class ConsultaRemisionSucursal
    {

        /// <summary>
        /// Local rows have no branch remission record, so idRemisionSucursal is 0. When consecutivo
        /// is 0, the quote number is shown in its place. The estatus column takes 13 for those
        /// rows; otherwise it takes the flow status, or 0 when there is no flow row. A missing flow
        /// row makes the destination -1.
        /// </summary>
        public StringBuilder remisionesSucursalLocales()
        {
            StringBuilder filtro = new StringBuilder();
            filtro.Append("select\t0 as idRemisionSucursal,A.idRemision,(case when A.consecutivo = 0 then A.numeroCotizacion else A.consecutivo end ) as consecutivo,concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
            // Any null address part makes the whole address null, because MySQL concat returns
            // null in that case.
            filtro.Append("concat(D.calle,', ', D.numero, ', ', E.descripcion, ', ', F.descripcion, ', ', E.codigoPostal,', ', D.entrecalles, ', REF: ', D.referencias) as direccion, ");
            filtro.Append("A.fechaCreacion as fecha,H.idSucursal as sucursalOrigen, ");
            filtro.Append("(case when G.idSucursalFrente is null then -1 else G.idSucursalFrente end) as sucursalDestino,(case when A.consecutivo = 0 then 13 else (case when G.estatus is null then 0 else G.estatus end) end) as estatus, A.idSucursal as idSucursalOrigen, ifnull(G.idSucursalFrente,-1) as idSucursalDestino ");
            filtro.Append(string.Format("from {0} A ", Tablas.REMISION));
            filtro.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Tablas.CLIENTE));
            filtro.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            filtro.Append(string.Format("inner join {0} D on (A.idDomicilio=D.idDomicilio) ", Tablas.DOMICILIO));
            filtro.Append(string.Format("inner join {0} E on (D.idColonia=E.idColonia) ", Tablas.COLONIA));
            filtro.Append(string.Format("inner join {0} F on (F.idMunicipio=E.idMunicipio) ", Tablas.MUNICIPIO));
            // The left join keeps remissions that have no flow row. A remission with several flow
            // rows appears once for each of them.
            filtro.Append(string.Format("left join {0} G on (A.idRemision=G.idRemision) ", Tablas.FLUJO_REMISION));
            filtro.Append(string.Format("inner join {0} H on (A.idSucursal=H.idSucursal) ", Tablas.SUCURSAL));
            filtro.Append(string.Format("left join {0} I on (G.idSucursalFrente=I.idSucursal) ", Tablas.SUCURSAL));
            filtro.Append("where A.fechaCreacion>=@fecha ");

            return filtro;

        }//fin remisionesSucursalLocales

        /// <summary>
        /// A destination with no matching branch shows an empty description. The inner join on the
        /// origin drops rows whose origin branch is unknown.
        /// </summary>
        public StringBuilder remisionesSucursalInternet()
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select\tA.idRemisionSucursal,A.idRemision,A.consecutivo,A.cliente,A.direccion,A.fecha, ");
            filtro.Append("B.descripcion as sucursalOrigen,(case when C.idSucursal is null then '' else C.descripcion end) as sucursalDestino,A.estatus, A.sucursalOrigen as idSucursalOrigen, ");
            filtro.Append("A.sucursalDestino as idSucursalDestino ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.REMISION_SUCURSAL));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.sucursalOrigen=B.idSucursal) ", Tablas.SUCURSAL));
            filtro.Append(string.Format("left\tjoin {0} C on (A.sucursalDestino=C.idSucursal) ", Tablas.SUCURSAL));
            filtro.Append("where A.fecha>=@fecha ");

            return filtro;

        }//fin remisionesSucursalInternet

    }//fin ConsultaRemisionSucursal
}
