/*
 * Declares a single yes/no check for whether an energy carrier is present.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IEnergietraegerManagement
    {
        bool IsEnergietraegerVorhanden();
    }
}
