namespace Common.Contracts
{
    /// <summary>A tab that refreshes its data when the main window asks.</summary>
    public interface IOpenerActualizaciones
    {
        void ejecutarActualizacion();
    }
}
