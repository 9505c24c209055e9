/*
 * Cloneable attribute that holds an element's state as a SwitchState, with selection display,
 * route use, lock, occupancy, Merker, position-change protection and request, road protection and
 * Servoueberwachung. Unlike ISwitchAttribute, it has no overlay or flank-protection members.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISwitchStateAttribute : IObjektAttribut, ICloneable
    {
        SwitchState Switchstate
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

        bool OccupyStatus
        {
            get;
            set;
        }

        string Merker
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

        bool RoadProtection
        {
            get;
            set;
        }

        bool Servoueberwachung
        {
            get;
            set;
        }
    }
}
