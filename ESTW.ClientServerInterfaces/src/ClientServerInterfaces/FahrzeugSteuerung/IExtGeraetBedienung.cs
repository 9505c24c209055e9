/*
 * Interface for an external input device that takes buttons, axes and direction blocks through its
 * Add methods and hands them out through counts and getters. AktPcBedienungRef and
 * VerbindungsZustand track which PC control it is linked to and how far that link has got.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{

    public interface IExtGeraetBedienung : IHandBedienung, ICloneable, ISteuerungsObjekt
    {
        void AddButton(IButtonParameter ifcButtonParameter);
        int AnzahlButtons { get; }
        int AnzahlAchsen { get; }
        int AnzahlRichtungsblocks { get; }
        string AktPcBedienungRef { get; set; } // aktuell mit dieser PcBedienung verbunden
        void AddAchse(IAchsenParameter ifcAchsenParameter);
        void AddRichtungsblock(IRichtungsblockParameter ifcRichtungsblockParameter);

        IButtonParameter[] GetAllButtons();
        IAchsenParameter[] GetAllAchsen();
        IRichtungsblockParameter GetRichtungsblock();
        HandsteuerungsVerbindungsZustandType VerbindungsZustand { get; set; }
    }

}
