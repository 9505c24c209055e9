namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Communication display document, a monitor image of type Kommunikationsanzeige.
    /// </summary>
    public interface ICommunicationDisplay : IEstwMonitorBild
    {
    }
}
