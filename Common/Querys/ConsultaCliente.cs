/*
 * Produces SQL text for client records, their incidents and their fiscal data. Each method returns
 * a new StringBuilder that the caller turns into a command. Table names come from the Tablas
 * constants, and every value a statement needs is an @-named parameter the caller must bind.
 * Boolean arguments only choose which filter text is appended. No method executes anything or
 * keeps state, so calls can happen in any order and the builders are independent.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys{
    public class ConsultaCliente{
        /// <summary>
        /// Lists clients with estatus=1, joined to their person, their segment and any assigned
        /// employee. With aplicaCredito true only clients flagged for credit remain; false adds no
        /// filter at all.
        /// </summary>
        public StringBuilder listaClientes(bool aplicaCredito){
            StringBuilder sb = new StringBuilder();
            sb.Append("select A.idCliente, ");
            // Persons of type 'F' get nombre plus both surnames joined with spaces, and any other
            // type shows nombre alone, so both kinds sort together in one column.
            sb.Append("case B.tipoPersona ");
            sb.Append("when 'F' then ");
            sb.Append("concat(B.nombre, ' ', B.apellidoPaterno, ' ', B.apellidoMaterno) ");
            sb.Append("else ");
            sb.Append("B.nombre ");
            sb.Append("end as cliente, ");
            sb.Append("A.telefono, A.celular, B.rfc, A.correo, A.idPersona, A.aplicaCredito, A.creditoMaximo, ");
            sb.Append("C.descripcion as segmento, ");
            sb.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            sb.Append("A.usuarioCreacion, ");
            sb.Append("DATE_FORMAT(A.fechaModificacion,'%d/%m/%Y %H:%i:%s') as fechaModificacion, ");
            // The left join keeps clients without an employee row, and ifnull turns the missing id
            // into 0; a client linked to two employee rows appears twice.
            sb.Append("A.usuarioModificacion, ifnull(D.idEmpleado, 0) as idEmpleado ");
            sb.Append(string.Format("from {0} A ",Tablas.CLIENTE));
            sb.Append(string.Format("inner join {0} B on A.idPersona=B.idPersona ",Tablas.PERSONA));
            sb.Append(string.Format("inner join {0} C on A.idSegmentoCliente=C.idSegmentoCliente ",Tablas.SEGMENTO_CLIENTE));
            sb.Append(string.Format("left join {0} D on A.idCliente=D.idCliente ",Tablas.EMPLEADO_CLIENTE));
            sb.Append("where A.estatus=1 ");
            if(aplicaCredito){
                sb.Append("and A.aplicaCredito=1 ");
            }
            // Sorts by the second selected column, the computed client name.
            sb.Append("order by 2");
            return sb;
        }

        public StringBuilder actualizarCliente(){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.CLIENTE));
            sb.Append("set telefono=@telefono, ");
            sb.Append("celular=@celular, ");
            sb.Append("recibe=@recibe, ");
            sb.Append("alerta=@alerta, ");
            sb.Append("idSegmentoCliente=@idSegmentoCliente, ");
            sb.Append("correo=@correo, ");
            sb.Append("estatus=@estatus, ");
            sb.Append("fechaModificacion=@fechaModificacion, ");
            sb.Append("usuarioModificacion=@usuarioModificacion, ");
            sb.Append("aplicaCredito=@aplicaCredito, ");
            sb.Append("creditoMaximo=@creditoMaximo ");
            sb.Append("where idCliente=@idCliente");
            return sb;
        }
        public StringBuilder buscarClientePorTelefono(){
            StringBuilder sb = new StringBuilder();
            // A single @telefono is compared to both the landline and the mobile, with || acting
            // as OR under MySQL's default mode. Only the stored side is trimmed, so the caller
            // should trim the parameter too. A match on either number of any active client returns
            // that id, and several rows are possible.
            sb.Append(string.Format("select idCliente from {0} where (trim(telefono)=@telefono || trim(celular)=@telefono) and estatus=1",Tablas.CLIENTE));
            return sb;
        }

        public StringBuilder guardarIncidencia(){
            StringBuilder sb = new StringBuilder();
            // The incident id is bound by the caller rather than generated here; sucursalEstatus
            // is not part of this insert and is only set by actualizarIncidencia.
            sb.Append(string.Format("insert into {0} (idIncidenciaCliente,idCliente,estatus,tipo,consecutivoRemision,monto,descripcion,idSucursal,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion,comentarioEstatus)values(@idIncidenciaCliente,@idCliente,@estatus,@tipo,@consecutivoRemision,@monto,@descripcion,@idSucursal,@fechaCreacion,@usuarioCreacion,@fechaModificacion,@usuarioModificacion,@comentarioEstatus)",Tablas.INCIDENCIA_CLIENTE));
            return sb;
        }

        public StringBuilder actualizarIncidencia(){
            StringBuilder sb = new StringBuilder();
            // Changes only the status, its comment, sucursalEstatus and the modification audit
            // columns, leaving amount, type and description as inserted.
            sb.Append(string.Format("update {0} set estatus=@estatus, fechaModificacion=@fechaModificacion, usuarioModificacion=@usuarioModificacion, comentarioEstatus=@comentarioEstatus, sucursalEstatus=@sucursalEstatus where idIncidenciaCliente=@idIncidenciaCliente ",Tablas.INCIDENCIA_CLIENTE));
            return sb;
        }

        public StringBuilder registrarDatosFiscales(){
            StringBuilder sb = new StringBuilder();
            // The caller supplies idDatosFiscales itself; an idCliente of 0 is later reported by
            // catalogoDatosFiscales as esCliente 'No'.
            sb.Append(string.Format("insert into {0} (idDatosFiscales,idCliente,nombreRazonSocial,rfc,idPais,idEstado,idMunicipio,idCiudad,colonia,codigoPostal,calle,numeroExterior,numeroInterior,telefono,correo,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,regimenFiscal,usoCfdi) values  (@idDatosFiscales,@idCliente,@nombreRazonSocial,@rfc,@idPais,@idEstado,@idMunicipio,@idCiudad,@colonia,@codigoPostal,@calle,@numeroExterior,@numeroInterior,@telefono,@correo,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion,@regimenFiscal,@usoCfdi) ",Tablas.DATOS_FISCALES));
            return sb;
        }

        public StringBuilder actualizarDatosFiscales(){
            StringBuilder sb = new StringBuilder();
            // Rewrites the address and tax fields of one record by @idDatosFiscales; idCliente and
            // the creation audit columns are never changed by this statement.
            sb.Append(string.Format("update {0} ",Tablas.DATOS_FISCALES));
            sb.Append("set nombreRazonSocial=@nombreRazonSocial, ");
            sb.Append("rfc=@rfc, ");
            sb.Append("idPais=@idPais, ");
            sb.Append("idEstado=@idEstado, ");
            sb.Append("idMunicipio=@idMunicipio, ");
            sb.Append("idCiudad=@idCiudad, ");
            sb.Append("colonia=@colonia, ");
            sb.Append("codigoPostal=@codigoPostal, ");
            sb.Append("calle=@calle, ");
            sb.Append("numeroExterior=@numeroExterior, ");
            sb.Append("numeroInterior=@numeroInterior, ");
            sb.Append("telefono=@telefono, ");
            sb.Append("fechaModificacion=@fechaModificacion, ");
            sb.Append("usuarioModificacion=@usuarioModificacion, ");
            sb.Append("regimenFiscal=@regimenFiscal, ");
            sb.Append("correo=@correo, ");
            sb.Append("usoCfdi=@usoCfdi ");
            sb.Append("where idDatosFiscales=@idDatosFiscales");
            return sb;
        }

        public StringBuilder obtenerDatosFiscales(bool porIdDatosFiscales,bool porRfc){
            StringBuilder sb = new StringBuilder();
            sb.Append("select \tA.idDatosFiscales,A.idCliente,A.nombreRazonSocial,A.rfc,A.idPais,A.idEstado,A.idMunicipio,A.idCiudad,A.colonia, ");
            sb.Append("A.codigoPostal,A.calle,A.numeroExterior,A.numeroInterior,A.telefono,A.correo,A.usuarioCreacion,A.fechaCreacion,A.fechaModificacion,A.usuarioModificacion, ");
            sb.Append("B.descripcion as pais,C.descripcion as estado,D.descripcion as municipio, A.regimenFiscal, F.descripcion as ciudad, A.usoCfdi ");
            sb.Append(string.Format("from {0} A ",Tablas.DATOS_FISCALES));
            // Inner joins drop any record whose country, state, municipality or city id has no
            // catalog row.
            sb.Append(string.Format("inner\tjoin {0} B on (A.idPais=B.idPais) ",Tablas.PAIS));
            sb.Append(string.Format("inner\tjoin {0} C on (A.idEstado=C.idEstado) ",Tablas.ESTADO));
            sb.Append(string.Format("inner\tjoin {0} D on (A.idMunicipio=D.idMunicipio) ",Tablas.MUNICIPIO));
            sb.Append(string.Format("inner\tjoin {0} F on (A.idCiudad=F.idCiudad) ",Tablas.CIUDAD));
            // The constant-true condition lets every branch below start with 'and'.
            sb.Append("where 1=1 ");
            if(!porIdDatosFiscales){
                if(porRfc){
                    sb.Append("and A.rfc=@rfc ");
                    sb.Append("limit 1 ");
                }else{
                    sb.Append("and A.idCliente=@idCliente ");
                }
            }else{
                sb.Append("and A.idDatosFiscales=@idDatosFiscales ");
            }
            return sb;
        }     

        /// <summary>
        /// Touches only regimenFiscal and usoCfdi, without writing the modification audit columns.
        /// </summary>
        public StringBuilder actualizarRegimenFiscal(){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.DATOS_FISCALES));
            sb.Append("set regimenFiscal=@regimenFiscal, ");
            sb.Append("usoCfdi=@usoCfdi ");
            sb.Append("where idDatosFiscales=@idDatosFiscales ");
            return sb;
        }

        public StringBuilder catalogoDatosFiscales(){
            StringBuilder sb=new StringBuilder();
            sb.Append("select distinct A.idDatosFiscales,A.idCliente,A.nombreRazonSocial,A.rfc,A.colonia, ");
            // An idCliente of 0 is shown as 'No' and any other value as 'Si', even when no client
            // row matches.
            sb.Append("A.codigoPostal,A.calle,A.numeroExterior,A.numeroInterior,A.telefono,A.correo, (case A.idCliente when 0 then 'No' else 'Si' end) as esCliente, ");
            // concat yields NULL if any part is NULL, so cliente is NULL for records with no
            // matching client or person and for persons missing a surname.
            sb.Append("trim(concat(H.nombre, ' ', H.apellidoPaterno, ' ', H.apellidoMaterno)) as cliente ");
            sb.Append(string.Format("from {0} A ",Tablas.DATOS_FISCALES));
            sb.Append(string.Format("inner\tjoin {0} B on (A.idPais=B.idPais) ",Tablas.PAIS));
            sb.Append(string.Format("inner\tjoin {0} C on (A.idEstado=C.idEstado) ",Tablas.ESTADO));
            sb.Append(string.Format("inner\tjoin {0} D on (A.idMunicipio=D.idMunicipio) ",Tablas.MUNICIPIO));
            sb.Append(string.Format("inner\tjoin {0} F on (A.idCiudad=F.idCiudad) ",Tablas.CIUDAD));
            // Left joins keep fiscal records not tied to a client; distinct removes duplicate rows
            // the joins could create.
            sb.Append(string.Format("left\tjoin {0} G on (A.idCliente=G.idCliente) ",Tablas.CLIENTE));
            sb.Append(string.Format("left\tjoin {0} H on (G.idPersona=H.idPersona) ",Tablas.PERSONA));
            sb.Append("where 1=1 ");
            sb.Append("order by A.nombreRazonSocial ");
            return sb;
        }
    }
}
