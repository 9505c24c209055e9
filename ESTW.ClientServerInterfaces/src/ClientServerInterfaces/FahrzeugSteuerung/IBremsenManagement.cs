namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Brake management of a vehicle instance.
    /// </summary>
    public interface IBremsenManagement
    {
    }
}
