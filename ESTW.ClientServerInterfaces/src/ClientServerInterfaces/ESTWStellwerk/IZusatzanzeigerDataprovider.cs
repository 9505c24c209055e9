namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Provider of an additional indicator of a signal.
    /// </summary>
    public interface IZusatzanzeigerDataprovider : IDataProvider
    {
    }
}
