namespace Common.ValueObjects
{
    public enum PeriodoSemanas
    {
        NO_VALIDO = -1,
        CERO = 0,
        CERO_SEMANAS = CERO,
        UNO = 1,
        UNA_SEMANA = UNO
    }
}
