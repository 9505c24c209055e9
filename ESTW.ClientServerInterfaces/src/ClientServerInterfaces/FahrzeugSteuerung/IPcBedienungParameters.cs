/*
 * Pairs an EstwServerErrorNr result with an IPcBedienung, and both can be set.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IPcBedienungParameters
    {
        EstwServerErrorNr SuccessState { get; set; }
        IPcBedienung PcBedienung { get; set; }
    }
}
