/*
 * Carries the display state of a relay block: three ErlaubnisRichtung values, a select brush and
 * nine flags. The flags are kept in byte fields as 1 or 0 and exposed as bool properties. Clone
 * builds a new instance through the private copy constructor. That constructor copies the
 * identifying strings with SetValues first and then every state field, so the copy has the same Id
 * and reads the same values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	[Serializable]
	public sealed class RelaisblockAttribute : ObjectAttribute, IRelaisblockAttribute
	{
		#region private Member...
		private ErlaubnisRichtung m_ActualErlaubnisRichtung;
		private ErlaubnisRichtung m_RequestedErlaubnisRichtung;
		private ErlaubnisRichtung m_OwnErlaubnisRichtung;
		/// <summary>
		/// This field and the other byte fields hold 1 for true and 0 for false. A new instance
		/// starts at 0, which every bool getter reads as false.
		/// </summary>
		private byte m_StreckeBesetzt;
		private SelectStateBrushType m_SelectStateBrush;
		private byte m_ShowSelectState;
		private byte m_ShowRueckblocksperre;
		private byte m_RaeumungsmelderBlinkend;
		private byte m_ShowRaeumungsmelder;
		private byte m_EndfeldGeblockt;
		private byte m_AnfangsfeldGeblockt;
		private byte m_Ausfahrsperre;
		#endregion

		#region public RelaisblockAttribute
		/// <summary>
		/// Leaves the identifying strings null until SetValues or SetId is called, which makes Id
		/// an empty string. All flags read false.
		/// </summary>
		public RelaisblockAttribute()
		{
		}
		#endregion
        #region private RelaisblockAttribute ctor
        private RelaisblockAttribute(IRelaisblockAttribute copyObject)
        {
            // The identifying strings are set before the state so that the clone's Id equals the
            // source's Id.
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            // Some values go straight to fields and others through the property setters. Both
            // routes store the same value, because the setters only map true to 1 and false to 0.
            this.m_SelectStateBrush         = copyObject.SelectStateBrush;
            ShowSelectState                 = copyObject.ShowSelectState;
            this.m_ActualErlaubnisRichtung  = copyObject.ActualErlaubnisRichtung;
            this.m_RequestedErlaubnisRichtung = copyObject.RequestedErlaubnisRichtung;
            StreckeBesetzt                  = copyObject.StreckeBesetzt;
            ShowRueckblocksperre            = copyObject.ShowRueckblocksperre;
            RaeumungsmelderBlinkend         = copyObject.RaeumungsmelderBlinkend;
            ShowRaeumungsmelder             = copyObject.ShowRaeumungsmelder;
            EndfeldGeblockt                 = copyObject.EndfeldGeblockt;
            AnfangsfeldGeblockt             = copyObject.AnfangsfeldGeblockt;
            Ausfahrsperre                   = copyObject.Ausfahrsperre;
            OwnErlaubnisRichtung            = copyObject.OwnErlaubnisRichtung;
        }
        #endregion

		#region IRelaisblockAttribute Members
		public ErlaubnisRichtung ActualErlaubnisRichtung
		{
			get { return m_ActualErlaubnisRichtung; }
			set { m_ActualErlaubnisRichtung = value; }
		}

		public ErlaubnisRichtung RequestedErlaubnisRichtung
		{
			get { return m_RequestedErlaubnisRichtung; }
			set { m_RequestedErlaubnisRichtung = value; }
		}

		public bool StreckeBesetzt
		{
			get
			{
				// Compares with 1, so only the byte 1 reads as true. None of the setters in this
				// class store any value other than 1 or 0.
				return (m_StreckeBesetzt == 1);
			}
			set
			{
				if (value)
				{
					m_StreckeBesetzt = 1;
				}
				else
				{
					m_StreckeBesetzt = 0;
				}
			}
		}

		public bool AnfangsfeldGeblockt
		{
			get
			{
				return (m_AnfangsfeldGeblockt == 1);
			}
			set
			{
				if (value)
				{
					m_AnfangsfeldGeblockt = 1;
				}
				else
				{
					m_AnfangsfeldGeblockt = 0;
				}
			}
		}

		public bool EndfeldGeblockt
		{
			get
			{
				return (m_EndfeldGeblockt == 1);
			}
			set
			{
				if (value)
				{
					m_EndfeldGeblockt = 1;
				}
				else
				{
					m_EndfeldGeblockt = 0;
				}
			}
		}

		public bool ShowRaeumungsmelder
		{
			get
			{
				return (m_ShowRaeumungsmelder == 1);
			}
			set
			{
				if (value)
				{
					m_ShowRaeumungsmelder = 1;
				}
				else
				{
					m_ShowRaeumungsmelder = 0;
				}
			}
		}

		public bool RaeumungsmelderBlinkend
		{
			get
			{
				return (m_RaeumungsmelderBlinkend == 1);
			}
			set
			{
				if (value)
				{
					m_RaeumungsmelderBlinkend = 1;
				}
				else
				{
					m_RaeumungsmelderBlinkend = 0;
				}
			}
		}

		public bool ShowRueckblocksperre
		{
			get
			{
				return (m_ShowRueckblocksperre == 1);
			}
			set
			{
				if (value)
				{
					m_ShowRueckblocksperre = 1;
				}
				else
				{
					m_ShowRueckblocksperre = 0;
				}
			}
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

		public bool Ausfahrsperre
		{
			get { return (m_Ausfahrsperre == 1); }
			set 
			{ 
				if(value)
				{
					m_Ausfahrsperre = 1;
				}
				else
				{
					m_Ausfahrsperre = 0;
				}
			}
		}

		public ErlaubnisRichtung OwnErlaubnisRichtung
		{
			get
			{
				return m_OwnErlaubnisRichtung;
			}
			set
			{
				m_OwnErlaubnisRichtung = value;
			}
		}
		#endregion

        public override object Clone()
        {
            // Returns a separate instance. Later setter calls on the copy or on the source each
            // replace only their own field, so neither object changes the other.
            RelaisblockAttribute clonedObject = new RelaisblockAttribute(this);
            return clonedObject;
        }


    }
}
