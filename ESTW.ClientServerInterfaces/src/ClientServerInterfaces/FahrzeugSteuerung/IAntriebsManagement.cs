namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Drive management of a locomotive instance.
    /// </summary>
    public interface IAntriebsManagement
    {
    }
}
