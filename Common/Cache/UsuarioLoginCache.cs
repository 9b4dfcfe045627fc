/*
 * Process-wide static state of the signed-in session: login flag, user names, employee id, current
 * branch, permissions, active parameters, menu entries, printers and print settings, equipment
 * type and application version. Every reader sees the same values. The collections start empty,
 * not null, while the string and object values stay null until something assigns them.
 */
using Common.Entities;
using System.Collections.Generic;

namespace Common.Cache
{
    public static class UsuarioLoginCache
    {
        public static bool actualizandoAplicacion { get; set; }
        public static string atiende { get; set; }
        public static Dictionary<string, string> dictionaryMenu { get; set; } = new Dictionary<string, string>();
        public static long idEmpleado { get; set; }
        public static ImpresionSucursal impresionSucursal { get; set; }
        public static List<ConfiguracionImpresoras> impresoras { get; set; } = new List<ConfiguracionImpresoras>();
        public static List<string> listaMenuSiempreActivos { get; set; } = new List<string>();
        public static bool logged { get; set; }
        public static string nombreUsuario { get; set; }
        public static List<string> parametrosActivos { get; set; } = new List<string>();
        public static List<string> permisos { get; set; } = new List<string>();
        public static string sistema { get; set; }
        public static Sucursal sucursalActual { get; set; }
        public static TipoEquipo tipoEquipo { get; set; }
        public static string username { get; set; }
        public static string VERSION_APP { get; set; }
    }
}
