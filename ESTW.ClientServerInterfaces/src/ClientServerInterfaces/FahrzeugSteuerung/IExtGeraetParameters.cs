/*
 * Pairs an external device with an EstwServerErrorNr success state.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IExtGeraetParameters
    {
        EstwServerErrorNr SuccessState { get; set; }
        IExtGeraetBedienung ExtGeraetBedienung { get; set; }  
    }

}
