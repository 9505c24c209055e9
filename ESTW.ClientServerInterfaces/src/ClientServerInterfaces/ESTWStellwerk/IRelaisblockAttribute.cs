/*
 * Cloneable attribute with the changeable state of a Relaisblock. It holds three ErlaubnisRichtung
 * values (actual, requested and own), StreckeBesetzt, the Anfangsfeld and Endfeld block states,
 * Raeumungsmelder display and blinking, Rueckblocksperre, selection display and Ausfahrsperre.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IRelaisblockAttribute : IObjektAttribut, ICloneable
    {
        ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get;
            set;
        }

        ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get;
            set;
        }

        /// <summary>
        /// OwnErlaubnisRichtung is also on IRelaisblockDataprovider, so the same direction is held
        /// both in configuration and in this attribute.
        /// </summary>
        ErlaubnisRichtung OwnErlaubnisRichtung
        {
            get;
            set;
        }

        bool StreckeBesetzt
        {
            get;
            set;
        }

        bool AnfangsfeldGeblockt
        {
            get;
            set;
        }

        bool EndfeldGeblockt
        {
            get;
            set;
        }

        bool ShowRaeumungsmelder
        {
            get;
            set;
        }

        bool RaeumungsmelderBlinkend
        {
            get;
            set;
        }

        bool ShowRueckblocksperre
        {
            get;
            set;
        }

        SelectStateBrushType SelectStateBrush
        {
            get;
            set;
        }

        bool ShowSelectState
        {
            get;
            set;
        }

        bool Ausfahrsperre
        {
            get;
            set;
        }
    }
}
