/*
 * Callback delivering a batch of vehicle search results plus a server error flag.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces
{
    public delegate void UpdateFahrzeugSuchenDelegate(FahrzeugSuchergebnis[] partialresults, bool serverError);
}
