/*
 * Cloneable attribute with the changeable state of a switch. It holds Merker text, actual and
 * overlay Weichenlage, selection and overlay display, position-change protection and request,
 * flank protection delivered and taken, occupancy, route use and protection, lock, monitoring and
 * IsGleissperre. ICrossingSwitchAttribute has the two-sided form, which splits most of these into
 * AB_A and CD_B pairs and uses KreuzungsweichenAusleuchtung for position.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISwitchAttribute : IObjektAttribut, ICloneable
    {
        string Merker
        {
            get;
            set;
        }

        Weichenlage Switchposition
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

        /// <summary>
        /// A second Weichenlage, separate from Switchposition.
        /// </summary>
        Weichenlage OverlaySwitchposition
        {
            get;
            set;
        }

        bool ChangePositionProtection
        {
            get;
            set;
        }

        bool ChangePositionRequest
        {
            get;
            set;
        }

        bool DeliversFlankprotection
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

        bool TakesFlankprotection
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

        bool Verschluss
        {
            get;
            set;
        }

        bool Weichenueberwachung
        {
            get;
            set;
        }

        bool IsGleissperre
        {
            get;
            set;
        }
    }
}
