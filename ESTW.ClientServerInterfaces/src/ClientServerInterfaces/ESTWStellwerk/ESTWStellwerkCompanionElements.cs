/*
 * Plain enums for signal box elements: level crossing types and states, platform layouts, numbered
 * connection points, crossover branch kinds, permission directions and the element kinds a route
 * selection can hit.
 */
using ESTW.Interfaces.ESTWStellwerk;
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    #region Enums


    #region Boüe

    public enum BueType
    {
        HP, UES, FUE
    }

    /// <summary>
    /// Aus is set to 1, so the later members count on from it (Blinklicht 2 up to GefahrRaumFrei
    /// 5), while Undef is 0 and is the default value.
    /// </summary>
    [Serializable]
    public enum BueState
    {
        Aus = 1,
        Blinklicht,
        EinfahrtSchrankenGeschlossen,
        AusfahrtSchrankenGeschlossen,
        GefahrRaumFrei,
        Undef = 0
    }

    #endregion

    #region Bahnsteig

    public enum BahnsteigDarstellung
    {
        ZweiBahnsteigkanten, BahnsteigOben, BahnsteigUnten
    }

    #endregion

    #region ConnectionPoint

    /// <summary>
    /// No values are given, so CP1 is 0 and CP48 is 47, followed by CPSchlitten1 48, CPSchlitten2
    /// 49, CPESTWwechsel 50 and CP_Undefined 51; the default value is CP1, not CP_Undefined.
    /// </summary>
    public enum ConnectionPoint
    {
        CP1, CP2, CP3, CP4, CP5, CP6, CP7, CP8, CP9, CP10, CP11,
        CP12, CP13, CP14, CP15, CP16, CP17, CP18, CP19, CP20, CP21, CP22,
        CP23, CP24, CP25, CP26, CP27, CP28, CP29, CP30, CP31, CP32, CP33,
        CP34, CP35, CP36, CP37, CP38, CP39, CP40, CP41, CP42, CP43, CP44,
        CP45, CP46, CP47, CP48,
        CPSchlitten1, CPSchlitten2,
        CPESTWwechsel,
        CP_Undefined
    }

    #endregion

    #region EkwType

    public enum EkwType
    {
        AbzweigA, AbzweigB
    }
    #endregion


    #region ErlaubnisRichtung

    [Serializable]

    public enum ErlaubnisRichtung
    {
        /// <summary>
        /// inRichtung2 follows inRichtung1 as 2, and the undefined direction is 0, the default.
        /// </summary>
        inRichtung1 = 1, inRichtung2, PermissionDirection_Undefined = 0
    }
    #endregion




    #endregion

    #region Sonstiges

    #region fahrstrasse

    [Serializable]
    public enum FahrwegSelectionType
    {
        /// <summary>
        /// Gleis is 0, and the others count up in order to Roaddevice at 7.
        /// </summary>
        Gleis = 0,
        Weiche,
        Kreuzung,
        Gleissperre,
        BueGleis1,
        BueGleis2,
        Signal,
        Roaddevice
    }
    #endregion

  
    #endregion

}
