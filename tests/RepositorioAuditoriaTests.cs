/*
 * Checks that AuditoriaModelo.guardar records the event, the logged-in username and the machine
 * name. From a CancelacionDTO it also records the authorizing user, plus the printer argument.
 */
using Common.Cache;
using Common.Objetos;
using Domain.Models;
using System;
using Xunit;

namespace Pruebas
{
    public class RepositorioAuditoriaTests
    {
        public RepositorioAuditoriaTests()
        {
            BaseDatos.Preparar("auditoria");
        }

        [Fact]
        public void elEventoQuedaConElUsuarioLaMaquinaYQuienAutorizo()
        {
            UsuarioLoginCache.username = "LUIS";
            AuditoriaModelo modelo = new AuditoriaModelo();
            modelo.guardar(new CancelacionDTO { autorizado = true, usuario = "ANA" }, "Impresión de Remisión:7", "PDF");
            modelo.guardar(null, "FACTURAS - total de facturas = 0");
            Assert.Equal(string.Join("|", "Impresión de Remisión:7", "LUIS", "ANA", "PDF", Environment.MachineName),
                BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat_ws('|',evento,usuarioCreacion,usuarioAutorizacion,impresora,maquina) from auditoria order by idAuditoria limit 1"));
            // For the call with a null DTO, authorizer and printer must be empty strings rather
            // than NULL, since concat_ws would skip a NULL and drop a separator.
            Assert.Equal("||1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat_ws('|',usuarioAutorizacion,impresora,date(fechaCreacion)=curdate()) from auditoria order by idAuditoria desc limit 1"));
        }
    }
}
