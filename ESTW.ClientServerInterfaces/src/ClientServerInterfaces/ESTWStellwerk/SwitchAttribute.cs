/*
 * Carries the display and interlocking state of a switch: the actual and the overlay Weichenlage,
 * an overlay color, a select brush, a Merker string and fourteen flags. The flags are kept in byte
 * fields as 1 or 0 and exposed as bool properties. The identifying strings and Id come from
 * ObjectAttribute, whose Equals accepts ISwitchAttribute objects; this class implements that
 * interface. Clone uses the private copy constructor. It sets the identifying strings with
 * SetValues and then copies every state value through the ISwitchAttribute getters, so the copy
 * has the same Id and reads the same values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable]
    public sealed class SwitchAttribute : ObjectAttribute, ISwitchAttribute
	{
		#region Members
        private string          m_Merker;
        /// <summary>
        /// OverlayColor and OverlaySwitchposition are kept apart from the actual position in
        /// m_Weichenlage. Nothing in this class links the overlay values to the actual position.
        /// </summary>
        private EstwColor       m_OverlayColor;
        private Weichenlage     m_OverlaySwitchposition;
        /// <summary>
        /// Backs the Switchposition property; the field name and the property name differ.
        /// </summary>
        private Weichenlage     m_Weichenlage;
        private SelectStateBrushType m_SelectStateBrush;
        /// <summary>
        /// This byte flag and the ones after it hold 1 for true and 0 for false. They start at 0,
        /// so a new SwitchAttribute reads false for all fourteen flags.
        /// </summary>
        private byte m_ChangePositionProtection;
        private byte m_ChangePositionRequest;
        private byte m_DeliversFlankprotection;
        private byte m_OccupyStatus;
        private byte m_RoadProtection;
        private byte m_ShowOverlay;
        private byte m_ShowSelectState;
        private byte m_ShowWeichenlaufkette;
        private byte m_TakesFlankprotection;
        private byte m_UsedByArrangeRailway;
        private byte m_UsedByCompleteRailway;
        private byte m_Verschluss;
        private byte m_Weichenueberwachung;
        private byte m_IsGleissperre;
		#endregion

        #region ctor
        /// <summary>
        /// Leaves the identifying strings null until SetValues or SetId is called, which makes Id
        /// an empty string until then.
        /// </summary>
        public SwitchAttribute()
		{
		}

        private SwitchAttribute(ISwitchAttribute copyObject)
		{
            // Must run before the state copies so that the clone's Id matches. None of the
            // assignments below touch the identifying strings.
            this.SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            
            // The Merker string reference is shared with the source. A later set on either object
            // replaces only its own field.
            this.m_Merker = copyObject.Merker;
            this.m_OverlayColor = copyObject.OverlayColor;
            this.m_OverlaySwitchposition = copyObject.OverlaySwitchposition;
            // Reads Switchposition from the source and stores it in m_Weichenlage, the field
            // behind this class's Switchposition property.
            this.m_Weichenlage = copyObject.Switchposition;
            this.m_SelectStateBrush = copyObject.SelectStateBrush;
            // The flags go through the bool setters, which turn true into 1 and false into 0. The
            // copy therefore ends up with the same bytes the source's getters imply.
            this.ChangePositionProtection = copyObject.ChangePositionProtection;
            this.ChangePositionRequest = copyObject.ChangePositionRequest;
            this.DeliversFlankprotection = copyObject.DeliversFlankprotection;
            this.OccupyStatus = copyObject.OccupyStatus;
            this.RoadProtection = copyObject.RoadProtection;
            this.ShowOverlay = copyObject.ShowOverlay;
            this.ShowSelectState = copyObject.ShowSelectState;
            this.ShowWeichenlaufkette = copyObject.ShowWeichenlaufkette;
            this.TakesFlankprotection = copyObject.TakesFlankprotection;
            this.UsedByArrangeRailway = copyObject.UsedByArrangeRailway;
            this.UsedByCompleteRailway = copyObject.UsedByCompleteRailway;
            this.Verschluss = copyObject.Verschluss;
            this.Weichenueberwachung = copyObject.Weichenueberwachung;
            this.IsGleissperre = copyObject.IsGleissperre;
        }

		#endregion
        
        #region ISwitchAttribute Members

        public string Merker
		{
			get { return m_Merker; }
			// Stored as given. A null Merker is accepted and is copied as null by Clone.
			set { m_Merker = value; }
		}

		public Weichenlage Switchposition
		{
			get { return m_Weichenlage; }
			set { m_Weichenlage = value; }
		}

		public SelectStateBrushType SelectStateBrush
		{
			get { return m_SelectStateBrush; }
			set { m_SelectStateBrush = value; }
		}

		public EstwColor OverlayColor
		{
			get
			{
				return m_OverlayColor;
			}
			set
			{
				m_OverlayColor = value;
			}
		}

		public Weichenlage OverlaySwitchposition
		{
			get
			{
				return m_OverlaySwitchposition;
			}
			set
			{
				m_OverlaySwitchposition = value;
			}
		}

		public bool ChangePositionProtection
        {
            get
            {
                // Compares with 1, so any other byte reads as false. The setters only ever store 1
                // or 0, so each flag reads back exactly what was set.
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

        public bool DeliversFlankprotection
        {
            get
            {
                return (m_DeliversFlankprotection == 1);
            }
            set
            {
                if (value)
                {
                    m_DeliversFlankprotection = 1;
                }
                else
                {
                    m_DeliversFlankprotection = 0;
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

        public bool ShowOverlay
        {
            get
            {
                return (m_ShowOverlay == 1);
            }
            set
            {
                if (value)
                {
                    m_ShowOverlay = 1;
                }
                else
                {
                    m_ShowOverlay = 0;
                }
            }
        }

        public bool ShowSelectState
        {
            get
            {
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

        public bool ShowWeichenlaufkette
        {
            get
            {
                return (m_ShowWeichenlaufkette == 1);
            }
            set
            {
                if (value)
                {
                    m_ShowWeichenlaufkette = 1;
                }
                else
                {
                    m_ShowWeichenlaufkette = 0;
                }
            }
        }

        public bool TakesFlankprotection
        {
            get
            {
                return (m_TakesFlankprotection == 1);
            }
            set
            {
                if (value)
                {
                    m_TakesFlankprotection = 1;
                }
                else
                {
                    m_TakesFlankprotection = 0;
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

        public bool Weichenueberwachung
        {
            get
            {
                return (m_Weichenueberwachung == 1);
            }
            set
            {
                if (value)
                {
                    m_Weichenueberwachung = 1;
                }
                else
                {
                    m_Weichenueberwachung = 0;
                }
            }
        }

        public bool IsGleissperre
        {
            get
            {
                return (m_IsGleissperre == 1);
            }
            set
            {
                if (value)
                {
                    m_IsGleissperre = 1;
                }
                else
                {
                    m_IsGleissperre = 0;
                }
            }
        }
        #endregion


        #region Clone
        public override object Clone()
        {
            // The clone is a new SwitchAttribute whose Id matches this one, and its setters change
            // only its own fields. Because it is an ISwitchAttribute, ObjectAttribute.Equals
            // reports it equal to this object.
            SwitchAttribute clonedObject = new SwitchAttribute(this);
            return clonedObject;
        }
        #endregion
    }
}
