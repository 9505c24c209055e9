/*
 * Carries the changeable state of a crossing switch as a cloneable object attribute. Per-side
 * values come in AB_A and CD_B pairs: run-through, position-change requests, flank protection
 * delivered and taken, locks and monitoring. Occupancy, road protection, overlay and select
 * settings are single. Illumination holds the current KreuzungsweichenAusleuchtung, and
 * OverlaySwitchIllumination holds a second value of the same type for the overlay.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ICrossingSwitchAttribute : IObjektAttribut, ICloneable
    {
        string Merker
        {
            get;
            set;
        }

        /// <summary>
        /// Each AB_A member has a CD_B twin of the same type, which is read and written separately.
        /// </summary>
        bool AufgefahrenAB_A
        {
            get;
            set;
        }

        bool AufgefahrenCD_B
        {
            get;
            set;
        }

        KreuzungsweichenAusleuchtung Illumination
        {
            get;
            set;
        }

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

        KreuzungsweichenAusleuchtung OverlaySwitchIllumination
        {
            get;
            set;
        }

        bool ChangePositionProtection
        {
            get;
            set;
        }

        bool ChangePositionRequestAB_A
        {
            get;
            set;
        }

        bool ChangePositionRequestCD_B
        {
            get;
            set;
        }

        /// <summary>
        /// Flank protection is split into Delivers and Takes for each side, which gives four flank
        /// flags in all.
        /// </summary>
        bool DeliversFlankprotectionAB_A
        {
            get;
            set;
        }

        bool DeliversFlankprotectionCD_B
        {
            get;
            set;
        }

        bool OccupyStatus
        {
            get;
            set;
        }

        bool RoadProtection
        {
            get;
            set;
        }

        bool ShowOverlay
        {
            get;
            set;
        }

        bool ShowSelectState
        {
            get;
            set;
        }

        bool ShowWeichenlaufkette
        {
            get;
            set;
        }

        bool TakesFlankprotectionAB_A
        {
            get;
            set;
        }

        bool TakesFlankprotectionCD_B
        {
            get;
            set;
        }

        bool UsedByArrangeRailway
        {
            get;
            set;
        }

        bool UsedByCompleteRailway
        {
            get;
            set;
        }

        bool VerschlussAB_A
        {
            get;
            set;
        }

        bool VerschlussCD_B
        {
            get;
            set;
        }

        bool WeichenueberwachungAB_A
        {
            get;
            set;
        }

        bool WeichenueberwachungCD_B
        {
            get;
            set;
        }
    }
}
