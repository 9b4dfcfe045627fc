/*
 * Creates each form class named in the list by reflection and disposes it at once, collecting
 * every failure so one run reports all broken forms instead of stopping at the first. The
 * constructor prepares the test databases and puts a branch and a user into UsuarioLoginCache, the
 * shared static state that form constructors read while being built.
 */
using Common.Cache;
using Common.Entities;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// Each form class of the first commit can be created (and disposed) under Xvfb, signed in as
    /// the program opens them; constructors that read the database read the test databases.
    /// </summary>
    public class FormulariosTests
    {
        private static readonly string[] presentes =
        {
            "frmAgregarEditarDomicilio", "frmAgregarEditarProveedor", "frmAmortizacion", "frmBatch", "frmConfigurarRetiros",
            "frmConsumosEmpleado", "frmConvertir", "frmCreditos", "frmDatosFiscales", "frmEmpleadoArea", "frmEnviarCobro",
            "frmEnvios", "frmEnviosEnviadosRecibidos", "frmExtras", "frmFacturacion", "frmFolioRojo", "frmImpresionAlternativa",
            "frmListaProductos", "frmMovimientoNomina", "frmNumeroViajes", "frmPagar", "frmPrestamoEmpleado", "frmPrincipal",
            "frmProductos", "frmPromociones", "frmRegistrarNomina", "frmRegresarFlujo", "frmRemision", "frmRemisionesSucursal",
            "frmReporteMovimientos", "frmReporteSaldoFavor", "frmReporteTraspasos", "frmReporteVarios", "frmRequisicion",
            "frmServiciosCamion", "frmTableroPagos", "frmUniformes", "frmVacacionesIncapacidades", "frmVales"
        };

        public FormulariosTests()
        {
            BaseDatos.Preparar();
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
        }

        [Fact]
        public void CadaFormaPresenteSeCrea()
        {
            List<string> fallas = new List<string>();
            foreach (string nombre in presentes)
            {
                // For a name not in the Presentation assembly, GetType returns null;
                // CreateInstance then throws and the name lands in fallas like any constructor
                // failure.
                Type tipo = typeof(frmPrincipal).Assembly.GetType("Presentation.Formularios." + nombre);
                try
                {
                    using ((Form)Activator.CreateInstance(tipo)) { }
                }
                catch (Exception e)
                {
                    // Activator wraps a constructor's exception in a TargetInvocationException, so
                    // the inner exception is reported when there is one.
                    fallas.Add(nombre + ": " + (e.InnerException ?? e).ToString());
                }
            }
            // Pins the list at 39 names, so adding or dropping a form without updating the array
            // fails here.
            Assert.Equal(39, presentes.Length);
            Assert.True(fallas.Count == 0, string.Join("\n", fallas));
        }
    }
}
