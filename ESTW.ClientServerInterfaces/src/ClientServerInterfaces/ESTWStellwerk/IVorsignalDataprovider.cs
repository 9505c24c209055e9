namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Provider of a distant signal.
    /// </summary>
    public interface IVorsignalDataprovider : IDataProvider
    {
    }
}
