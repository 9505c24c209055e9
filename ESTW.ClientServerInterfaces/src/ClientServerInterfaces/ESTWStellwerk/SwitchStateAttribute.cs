/*
 * Carries the display state of a switch-state object: a SwitchState value, a select brush, a
 * Merker string and nine flags. The flags are kept in byte fields as 1 or 0 and exposed as bool
 * properties. Identity and Id come from ObjectAttribute. Clone calls the private copy constructor,
 * which sets the identifying strings through SetValues first and then copies every state value.
 * The copy therefore has the same Id and reads the same values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	[Serializable]
	public sealed class SwitchStateAttribute : ObjectAttribute, ISwitchStateAttribute
	{
		#region members
		private SwitchState m_SwitchState;
		private SelectStateBrushType m_SelectStateBrush;
		/// <summary>
		/// This byte flag and the others hold 1 for true and 0 for false. A new instance starts at
		/// 0, so every flag reads false.
		/// </summary>
		private byte m_ShowSelectState;
		private byte m_UsedByArrangeRailway;
		private byte m_UsedByCompleteRailway;
		private byte m_Verschluss;
        private byte m_Servoueberwachung;
        private byte m_RoadProtection;
		private byte m_ChangePositionRequest;
        private byte m_ChangePositionProtection;
        private byte m_OccupyStatus;
		/// <summary>
		/// Starts null. A null Merker is kept as it is and is copied as null by Clone.
		/// </summary>
		private string m_Merker;
		#endregion

		#region ctor
		/// <summary>
		/// Leaves the identifying strings null, so Id is an empty string until SetValues or SetId
		/// is called.
		/// </summary>
		public SwitchStateAttribute() 
		{
		}

        private SwitchStateAttribute(ISwitchStateAttribute copyObject)
        {
            // The identifying strings are copied before the state so the clone's Id equals the
            // source's Id.
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            // The SwitchState value and the brush are assigned to fields directly, while the flags
            // go through setters that store 1 or 0. Either route leaves the copy reading the same
            // values as the source.
            m_SwitchState = copyObject.Switchstate;
            m_SelectStateBrush = copyObject.SelectStateBrush;
            ShowSelectState = copyObject.ShowSelectState;
            UsedByArrangeRailway = copyObject.UsedByArrangeRailway;
            UsedByCompleteRailway = copyObject.UsedByCompleteRailway;
            Verschluss = copyObject.Verschluss;
            Servoueberwachung = copyObject.Servoueberwachung;
            RoadProtection = copyObject.RoadProtection;
            ChangePositionRequest = copyObject.ChangePositionRequest;
            ChangePositionProtection = copyObject.ChangePositionProtection;
            OccupyStatus = copyObject.OccupyStatus;
            // The Merker string reference is shared with the source. Replacing it through the
            // setter on either object affects only that object.
            Merker = copyObject.Merker;
        }
        #endregion

        #region ISwitchStateAttribute Members

        public SwitchState Switchstate
        {
            get { return m_SwitchState; }
			set { m_SwitchState = value; }
		}

		public SelectStateBrushType SelectStateBrush
		{
			get { return m_SelectStateBrush; }
			set { m_SelectStateBrush = value; }
		}

		public bool ShowSelectState
        {
            get
            {
                // Only the byte 1 reads as true. The setter never stores anything but 1 or 0.
                return (m_ShowSelectState == 1);
            }
            set
            {
                if (value)
                {
                    m_ShowSelectState = 1;
                }
                else
                {
                    m_ShowSelectState = 0;
                }
            }
        }

        public bool UsedByArrangeRailway
        {
            get
            {
                return (m_UsedByArrangeRailway == 1);
            }
            set
            {
                if (value)
                {
                    m_UsedByArrangeRailway = 1;
                }
                else
                {
                    m_UsedByArrangeRailway = 0;
                }
            }
        }

        public bool UsedByCompleteRailway
        {
            get
            {
                return (m_UsedByCompleteRailway == 1);
            }
            set
            {
                if (value)
                {
                    m_UsedByCompleteRailway = 1;
                }
                else
                {
                    m_UsedByCompleteRailway = 0;
                }
            }
        }

        public bool Verschluss
        {
            get
            {
                return (m_Verschluss == 1);
            }
            set
            {
                if (value)
                {
                    m_Verschluss = 1;
                }
                else
                {
                    m_Verschluss = 0;
                }
            }
        }

        public bool OccupyStatus
        {
            get
            {
                return (m_OccupyStatus == 1);
            }
            set
            {
                if (value)
                {
                    m_OccupyStatus = 1;
                }
                else
                {
                    m_OccupyStatus = 0;
                }
            }
        }

        public string Merker
        {
            get
            {
                return m_Merker;
            }
            set
            {
                m_Merker = value;
            }
        }

        public bool ChangePositionProtection
        {
            get
            {
                return (m_ChangePositionProtection == 1);
            }
            set
            {
                if (value)
                {
                    m_ChangePositionProtection = 1;
                }
                else
                {
                    m_ChangePositionProtection = 0;
                }
            }
        }

        public bool ChangePositionRequest
        {
            get
            {
                return (m_ChangePositionRequest == 1);
            }
            set
            {
                if (value)
                {
                    m_ChangePositionRequest = 1;
                }
                else
                {
                    m_ChangePositionRequest = 0;
                }
            }
        }

        public bool RoadProtection
        {
            get
            {
                return (m_RoadProtection == 1);
            }
            set
            {
                if (value)
                {
                    m_RoadProtection = 1;
                }
                else
                {
                    m_RoadProtection = 0;
                }
            }
        }

        public bool Servoueberwachung
        {
            get
            {
                return (m_Servoueberwachung == 1);
            }
            set
            {
                if (value)
                {
                    m_Servoueberwachung = 1;
                }
                else
                {
                    m_Servoueberwachung = 0;
                }
            }
        }

        #endregion

        #region Clone
        public override object Clone()
        {
            // Returns a new SwitchStateAttribute with the same Id and state. Setter calls on the
            // copy leave this object unchanged.
            SwitchStateAttribute clonedObject = new SwitchStateAttribute(this);
            return clonedObject;
        }
        #endregion

    }
}
