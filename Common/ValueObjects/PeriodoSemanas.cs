namespace Common.ValueObjects
{
    /// <summary>
    /// Weeks a loan or consumption is collected over; the value is the number of weeks. CERO
    /// (NO_VALIDO) is the "none chosen" entry the screens reset to and refuse.
    /// </summary>
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum PeriodoSemanas
    {
        CERO_SEMANAS = CERO,
        CERO = 0,
        NO_VALIDO = CERO,
        UNO = 1,
        UNA_SEMANA = UNO,
        DOS = 2,
        TRES = 3,
        CUATRO = 4,
        CINCO = 5,
        SEIS = 6,
        SIETE = 7,
        OCHO = 8,
        NUEVE = 9,
        DIEZ = 10,
        ONCE = 11,
        DOCE = 12
    }
}
