/*
 * FahrzeugeSuchen starts a search filtered by location, epoch, type, couplings, ignored IDs,
 * categories, name, owner and creator. Results come back through UpdateFahrzeugSuchenDelegate, and
 * StopSuche ends the search.
 */
using System;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// handling of the search for FAhrzeuge in an asynchronous way.
    /// </summary>
    public interface IFahrzeugSuchen
    {
        void FahrzeugeSuchen(
            UpdateFahrzeugSuchenDelegate updateFahrzeugSuchen,
            StandortType[] standorte,
            EpocheType[] epochen,
            int fahrzeugTypSuche,
            string[] kupplungen,
            KupplungBezeichnungType kupplungLetzte,
            Boolean kupplungKompatibel,
            string[] ignoreIds,
            string[] gattungsSuche,
            string bezeichnung,
            string eigentuemer,
            string ersteller);

        void StopSuche();
    }
}
