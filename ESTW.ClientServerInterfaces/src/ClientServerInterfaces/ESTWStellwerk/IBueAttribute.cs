/*
 * Holds the changeable state of a level-crossing object as one cloneable attribute. Most per-track
 * values come in Gleis1 and Gleis2 pairs that are set separately. Automatiksperre, BueState,
 * BueUeberwachung, DauerEinschaltung, Hilfsfreimeldung, ShowWeichenlaufkette and the actual
 * Einschaltgrund have no track suffix and cover the crossing as a whole. Id and command strings
 * come from IObjektAttribut.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBueAttribute : IObjektAttribut, ICloneable
    {
        SelectStateBrushType SelectStateBrush
        {
            get;
            set;
        }

        EstwColor OverlayColor
        {
            get;
            set;
        }

        /// <summary>
        /// Each Gleis1 property has a Gleis2 twin of the same type. Nothing in the type links their
        /// values, so a change that affects both tracks needs both setters.
        /// </summary>
        bool OccupyStatusGleis1
        {
            get;
            set;
        }

        bool OccupyStatusGleis2
        {
            get;
            set;
        }

        bool RoadProtectionGleis1
        {
            get;
            set;
        }

        bool RoadProtectionGleis2
        {
            get;
            set;
        }

        bool ShowOverlayGleis1
        {
            get;
            set;
        }

        bool ShowOverlayGleis2
        {
            get;
            set;
        }

        bool ShowSelectStateGleis1
        {
            get;
            set;
        }

        bool ShowSelectStateGleis2
        {
            get;
            set;
        }

        bool ShowWeichenlaufkette
        {
            get;
            set;
        }

        bool UsedByArrangeRailwayGleis1
        {
            get;
            set;
        }

        bool UsedByArrangeRailwayGleis2
        {
            get;
            set;
        }

        bool UsedByCompleteRailwayGleis1
        {
            get;
            set;
        }

        bool UsedByCompleteRailwayGleis2
        {
            get;
            set;
        }

        bool AusschaltstoerungGleis1
        {
            get;
            set;
        }

        bool AusschaltstoerungGleis2
        {
            get;
            set;
        }

        /// <summary>
        /// Single crossing-wide flag with no per-track split, unlike the pairs above.
        /// </summary>
        bool Automatiksperre
        {
            get;
            set;
        }

        BueState BueState
        {
            get;
            set;
        }

        bool BueUeberwachung
        {
            get;
            set;
        }

        bool DauerEinschaltung
        {
            get;
            set;
        }

        bool Hilfsfreimeldung
        {
            get;
            set;
        }

        string MerkerGleis1
        {
            get;
            set;
        }

        string MerkerGleis2
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a BueEinschaltgrund, which is a separate enum from the BueState value above.
        /// </summary>
        BueEinschaltgrund ActualBueEinschaltgrund
        {
            get;
            set;
        }
    }
}
