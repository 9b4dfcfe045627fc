/*
 * Builds SQL for a person's delivery addresses: it lists the active ones with their neighborhood
 * freight values, loads one in full by id, updates one, and lists all active addresses of active
 * clients. Each method returns a fresh StringBuilder, and the caller binds values through @-named
 * parameters. Only actualizarDomicilio varies its text, by its argument.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys {
	public class ConsultaDomicilio {
		public StringBuilder domiciliosPersona() {
			StringBuilder sb = new StringBuilder();
			sb.Append("select A.idDomicilio, ");
			sb.Append("A.calle, ");
			sb.Append("A.numero, ");
			sb.Append("B.descripcion as colonia, ");
			sb.Append("C.descripcion as municipio, ");
			sb.Append("A.entrecalles, ");
			sb.Append("B.parametro, ");
			sb.Append("B.flete, ");
			sb.Append("B.fleteDomingo, ");
			sb.Append("A.esPrincipal, ");
			sb.Append("case A.esEmpresa when 1 then 'Si' else 'No' end as esEmpresa, ");
			sb.Append("A.cliente, ");
			sb.Append("A.telefono, ");
			sb.Append("A.celular, ");
			sb.Append("A.recibe ");
			sb.Append(string.Format("from {0} A ",Tablas.DOMICILIO));
			sb.Append(string.Format("inner join {0} B on (A.idColonia=B.idColonia)",Tablas.COLONIA));
			sb.Append(string.Format("inner join {0} C on (B.idMunicipio=C.idMunicipio)",Tablas.MUNICIPIO));
            sb.Append("where idPersona=@idPersona ");
            sb.Append("and A.activa=1");
			return sb;
		}

        /// <summary>
        /// Common columns are always set. When esPrincipal is 0, the contact columns cliente,
        /// telefono, celular and recibe are also written; otherwise they keep their stored values
        /// and need no binding. Example: actualizarDomicilio(1) ends after esEmpresa, while
        /// actualizarDomicilio(0) adds four more assignments.
        /// </summary>
        public StringBuilder actualizarDomicilio(int esPrincipal){
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.DOMICILIO));
            sb.Append("set  calle=@calle, ");
			sb.Append("numero=@numero, ");
			sb.Append("idPais=@idPais, ");
			sb.Append("idEstado=@idEstado, ");
			sb.Append("idMunicipio=@idMunicipio, ");
			sb.Append("idColonia=@idColonia, ");
			sb.Append("entrecalles=@entrecalles, ");
			sb.Append("referencias=@referencias, ");
			sb.Append("tipoDomicilio=@tipoDomicilio, ");
			sb.Append("origenDomicilio=@origenDomicilio, ");
			sb.Append("usuarioModificacion=@usuarioModificacion, ");
			sb.Append("fechaModificacion=@fechaModificacion, ");
			sb.Append("esPrincipal=@esPrincipal, ");
			sb.Append("activa=@activa, ");
            sb.Append("esEmpresa=@esEmpresa ");  
            if(esPrincipal==0){          
                // The leading comma is needed because the esEmpresa assignment ends without one,
                // which keeps the form without contact columns valid SQL.
                sb.Append(",cliente=@cliente, ");
                sb.Append("telefono=@telefono, ");
                sb.Append("celular=@celular, ");
                sb.Append("recibe=@recibe ");
            }
            sb.Append("where idDomicilio=@idDomicilio ");            
            return sb;
        }

        /// <summary>
        /// Loads one address with every stored column plus catalog descriptions, the neighborhood's
        /// postal code and its freight values. Unlike the lists, esEmpresa is returned raw here.
        /// The inner joins yield no row if any catalog id is missing.
        /// </summary>
        public StringBuilder selectDomicilioPorId(){
            StringBuilder sb = new StringBuilder();
            sb.Append("select\tA.idDomicilio, ");
			sb.Append("A.calle, ");
			sb.Append("A.numero, ");
			sb.Append("A.idPais, ");
			sb.Append("B.descripcion as pais, ");
			sb.Append("A.idEstado, ");
			sb.Append("C.descripcion as estado, ");
			sb.Append("A.idMunicipio, ");
			sb.Append("D.descripcion as municipio, ");
			sb.Append("A.idColonia, ");
			sb.Append("E.descripcion as colonia, ");
			sb.Append("E.codigoPostal, ");
			sb.Append("A.entrecalles, ");
			sb.Append("A.referencias, ");
			sb.Append("A.tipoDomicilio, ");
			sb.Append("A.idPersona, ");
			sb.Append("A.origenDomicilio, ");
			sb.Append("A.usuarioCreacion, ");
			sb.Append("A.fechaCreacion, ");
			sb.Append("A.usuarioModificacion, ");
			sb.Append("A.fechaModificacion, ");
			sb.Append("A.esPrincipal, ");
            sb.Append("E.parametro, ");
            sb.Append("E.flete, ");
			sb.Append("E.fleteDomingo, ");
            sb.Append("A.activa, ");
            sb.Append("A.esEmpresa, ");
            sb.Append("A.cliente, ");
            sb.Append("A.telefono, ");
            sb.Append("A.celular, ");
            sb.Append("A.recibe ");
			sb.Append(string.Format("from {0} A ",Tablas.DOMICILIO));
			sb.Append(string.Format("inner join {0} B on (A.idPais=B.idPais) ",Tablas.PAIS));
			sb.Append(string.Format("inner join {0} C on (A.idEstado=C.idEstado) ",Tablas.ESTADO));
			sb.Append(string.Format("inner join {0} D on (A.idMunicipio=D.idMunicipio) ",Tablas.MUNICIPIO));
			sb.Append(string.Format("inner join {0} E on (A.idColonia=E.idColonia) ",Tablas.COLONIA));
			sb.Append("where A.idDomicilio=@idDomicilio");
            return sb;
        }

        /// <summary>
        /// Starts from persons and inner joins only client rows with estatus=1, so addresses of
        /// people who are not active clients are excluded. A person with several active client rows
        /// would repeat each address.
        /// </summary>
        public StringBuilder clienteDomicilio(){
            StringBuilder sb=new StringBuilder();
            sb.Append("select A.idDomicilio, ");
            // Type 'F' shows nombre and both surnames; other types show nombre only.
            sb.Append("case D.tipoPersona when 'F' then concat(D.nombre, ' ', D.apellidoPaterno, ' ', D.apellidoMaterno) else D.nombre end as cliente, ");
			sb.Append("A.calle, ");
			sb.Append("A.numero, ");
			sb.Append("B.descripcion as colonia, ");
			sb.Append("C.descripcion as municipio, ");
			sb.Append("A.entrecalles, ");
			sb.Append("B.parametro, ");
			sb.Append("B.flete, ");
			sb.Append("B.fleteDomingo, ");
            sb.Append("A.esPrincipal, ");
            sb.Append("case A.esEmpresa when 1 then 'Si' else 'No' end as esEmpresa ");
            sb.Append(string.Format("from persona D ",Tablas.PERSONA));
            sb.Append(string.Format("inner join {0} E on (D.idPersona=E.idPersona and E.estatus=1) ",Tablas.CLIENTE));
			sb.Append(string.Format("inner join {0} A on (D.idPersona=A.idPersona) ",Tablas.DOMICILIO));
			sb.Append(string.Format("inner join {0} B on (A.idColonia=B.idColonia) ",Tablas.COLONIA));
			sb.Append(string.Format("inner join {0} C on (B.idMunicipio=C.idMunicipio) ",Tablas.MUNICIPIO));
            sb.Append("where 1=1 ");
            sb.Append("and A.activa=1 ");
			// Orders by the second column, the display name, ascending.
			sb.Append("order by 2 asc ");
            return sb;
        }
	}
}
