/*
 * Gathers the codes of general parameters as string constants, so code that looks a parameter up
 * compares against one shared spelling instead of scattered literals. Each constant's value is
 * exactly its own name, so a constant can be renamed in code only if its value is left as it is,
 * or it will no longer match the stored code. The class is static and holds no state or methods.
 */
namespace Common.Objetos
{
    /// <summary>Codes of the general parameters (parametrogeneral.codigo) that UsuarioLoginCache.parametrosActivos holds.</summary>
    public static class Parametros
    {
        /// <summary>
        /// The nine AFECTAR_INTERNET codes are one code without a suffix and eight with a catalog
        /// suffix.
        /// </summary>
        public const string AFECTAR_INTERNET = "AFECTAR_INTERNET";
        public const string AFECTAR_INTERNET_CAMIONES = "AFECTAR_INTERNET_CAMIONES";
        public const string AFECTAR_INTERNET_CLIENTES = "AFECTAR_INTERNET_CLIENTES";
        public const string AFECTAR_INTERNET_COLONIAS = "AFECTAR_INTERNET_COLONIAS";
        public const string AFECTAR_INTERNET_EMPLEADOS = "AFECTAR_INTERNET_EMPLEADOS";
        public const string AFECTAR_INTERNET_PRODUCTOS = "AFECTAR_INTERNET_PRODUCTOS";
        public const string AFECTAR_INTERNET_PROVEEDORES = "AFECTAR_INTERNET_PROVEEDORES";
        public const string AFECTAR_INTERNET_UBICACIONES = "AFECTAR_INTERNET_UBICACIONES";
        public const string AFECTAR_INTERNET_USUARIOS = "AFECTAR_INTERNET_USUARIOS";
        /// <summary>
        /// The remaining twelve codes are independent flags, each checked on its own by whatever
        /// reads it.
        /// </summary>
        public const string BLOQUEAR_PAGO_FOLIO_ROJO = "BLOQUEAR_PAGO_FOLIO_ROJO";
        public const string CREDITOS_EN_TABLERO_PAGOS = "CREDITOS_EN_TABLERO_PAGOS";
        public const string CREDITOS_EN_TABLERO_PEDIDOS = "CREDITOS_EN_TABLERO_PEDIDOS";
        public const string DESCARGAR_NOMINAS = "DESCARGAR_NOMINAS";
        public const string EVITAR_MOVIMIENTO_VENTANA = "EVITAR_MOVIMIENTO_VENTANA";
        public const string FOLIO_ROJO_REMISIONES = "FOLIO_ROJO_REMISIONES";
        public const string IMPRIMIR_XPS = "IMPRIMIR_XPS";
        public const string MIGRAR_NOMINAS = "MIGRAR_NOMINAS";
        public const string MOSTRAR_COMISION_PAGOS = "MOSTRAR_COMISION_PAGOS";
        public const string PROCESAR_FACTURAS_PROGRAMADAS = "PROCESAR_FACTURAS_PROGRAMADAS";
        public const string VALIDAR_CORTE_DIA_EXTRA = "VALIDAR_CORTE_DIA_EXTRA";
        public const string VALIDAR_CORTE_PRESTAMO_MIERCOLES = "VALIDAR_CORTE_PRESTAMO_MIERCOLES";

        public static class VALIDACION
        {
        }
    }
}
