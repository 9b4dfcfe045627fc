namespace Common.ValueObjects
{
    public enum TipoAjuste
    {
        ninguno = 0
    }
}
