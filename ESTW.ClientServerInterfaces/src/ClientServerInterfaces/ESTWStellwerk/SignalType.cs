/*
 * Enumerates signal kinds as serializable int values numbered by position from 0 to 14. There is
 * no undefined member, so an unset field reads as AlleinstehenderGeschwindigkeitsanzeiger.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum SignalType
    { AlleinstehenderGeschwindigkeitsanzeiger,
        AlleinstehenderGeschwindigkeitsvoranzeiger,
        AlleinstehenderGleiswechselanzeiger, 
        AlleinstehenderRichtungsanzeiger, 
        AlleinstehendesKSVorsignal, 
        AlleinstehendesVorsignal, 
        Hauptsperrsignal, 
        Hauptsignal, 
        HLsignal, 
        AlleinstehendesHLVorsignal, 
        ZugstrStartOhneSignal, 
        Streckengruppe, 
        Fahrstrassengruppe, 
        Sperrsignal, 
        Wartezeichen };
}
