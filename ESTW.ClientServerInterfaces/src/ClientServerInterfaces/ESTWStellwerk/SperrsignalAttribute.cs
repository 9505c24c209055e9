/*
 * Carries the display state of a Sperrsignal: a SignalSign, a fault state, a select brush and four
 * flags. The flags are held in byte fields as 1 or 0 and exposed as bool properties. Clone goes
 * through the private copy constructor. That constructor copies the identifying strings via
 * SetValues and then all seven state fields, so the copy has the same Id and reads the same
 * values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	[Serializable]
	public sealed class SperrsignalAttribute : ObjectAttribute, ISperrsignalAttribute
	{
		#region private member
		/// <summary>
		/// The explicit 0 matches the default the other byte fields get, so all four flags read
		/// false on a new instance.
		/// </summary>
		private byte m_IsMittelweichenStartStellbar = 0;
		private byte m_SignalLock;
		private byte m_HideBerueSignal;
        private SignalSign m_Signalsign;
        private SignalstoerungState m_SperrsignalStoerung;
        private SelectStateBrushType m_SelectStateBrush;
        private byte m_ShowSelectState;
		#endregion

        #region ctor
        public SperrsignalAttribute() 
		{
		}

        private SperrsignalAttribute(ISperrsignalAttribute copyObject)
        {
            // Copying the identifying strings first gives the clone the same Id as the source. The
            // later assignments never touch them.
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            this.IsMittelweichenStartStellbar   = copyObject.IsMittelweichenStartStellbar;
            this.SignalLock                     = copyObject.SignalLock;
            // Signalsign, the fault state and the brush go straight to their fields. The flags go
            // through setters that store 1 or 0, which gives the same result as copying the bytes.
            this.m_Signalsign                   = copyObject.Signalsign;
            this.m_SperrsignalStoerung          = copyObject.SperrsignalStoerung;
            this.m_SelectStateBrush             = copyObject.SelectStateBrush;
            this.ShowSelectState                = copyObject.ShowSelectState;
            this.HideBerueSignal                = copyObject.HideBerueSignal;
        }
        #endregion
        #region ISperrsignalAttribute Members

        public bool ShowSelectState
		{
			get
			{
				return m_ShowSelectState == 1;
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

		public SelectStateBrushType SelectStateBrush
		{
			get
			{
				return m_SelectStateBrush;
			}
			set
			{
				m_SelectStateBrush = value;
			}
		}

        public bool IsMittelweichenStartStellbar
		{
			get
			{
				// Only the byte 1 reads as true. The setter stores nothing but 1 or 0, so what is
				// set is what is read back.
				return m_IsMittelweichenStartStellbar == 1;
			}
			set
			{
				if (value)
				{
					m_IsMittelweichenStartStellbar = 1;
				}
				else
				{
					m_IsMittelweichenStartStellbar = 0;
				}
			}
		}

		public bool SignalLock
		{
			get
			{
				return m_SignalLock == 1;
			}
			set
			{
				if (value)
				{
					m_SignalLock = 1;
				}
				else
				{
					m_SignalLock = 0;
				}
			}
		}

		public SignalSign Signalsign
		{
			get
			{
				return m_Signalsign;
			}
			set
			{
				m_Signalsign = value;
			}
		}

		public SignalstoerungState SperrsignalStoerung
		{
			get
			{
				return m_SperrsignalStoerung;
			}
			set
			{
				m_SperrsignalStoerung = value;
			}
		}

        public bool HideBerueSignal
        {
            get
            {
                return (m_HideBerueSignal == 1);
            }
            set
            {
                if (value)
                {
                    m_HideBerueSignal = 1;
                }
                else
                {
                    m_HideBerueSignal = 0;
                }
            }
        }

        #endregion


        #region Clone
        public override object Clone()
        {
            // Each property setter replaces its own field. A later change to the clone or to the
            // source therefore affects only that object.
            SperrsignalAttribute clonedObject = new SperrsignalAttribute(this);
            return clonedObject;
        }
        #endregion


    }
}
