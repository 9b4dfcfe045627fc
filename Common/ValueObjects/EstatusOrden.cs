namespace Common.ValueObjects
{
    public enum EstatusOrden
    {
        /// <summary>
        /// Only -1 is named. default(EstatusOrden) is 0, which has no name.
        /// </summary>
        TODOS = -1
    }
}
