/*
 * Callback delivering a batch of train position results plus a server error flag.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces
{
    public delegate void UpdateZugPositionSuchenDelegate(ZugPositionSuchergebnis[] partialresults, bool serverError);
}
