/*
 * Two separate values; a default 0 reads as VEN_REP_MOVI_CONTRA.
 */
namespace Common.ValueObjects
{
    public enum Permiso
    {
        VEN_REP_MOVI_CONTRA = 0,
        VEN_REP_MOVI_CON_AUT = 1
    }
}
