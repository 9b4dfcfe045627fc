/*
 * Three separate periods, 0 to 2; a default 0 reads as SIETE_DIAS.
 */
namespace Common.ValueObjects
{
    public enum PeriodoGrafica
    {
        SIETE_DIAS = 0,
        CUATRO_SEMANAS = 1,
        SEIS_MESES = 2
    }
}
