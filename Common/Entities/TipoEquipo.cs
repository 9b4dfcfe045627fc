namespace Common.Entities
{
    /// <summary>Configuration of this machine; tipoEquipo.idTipo: 1, 2 punto de venta, 3 punto dual (TipoEquipoEnum).</summary>
    public class TipoEquipo
    {
        public int idEquipo { get; set; }
        public string maquina { get; set; }
        public long idSucursal { get; set; }
        public CatalogoTipoEquipo tipoEquipo { get; set; } = new CatalogoTipoEquipo();

        public class CatalogoTipoEquipo
        {
            public int idTipo { get; set; }
            public string descripcion { get; set; }
        }
    }
}
