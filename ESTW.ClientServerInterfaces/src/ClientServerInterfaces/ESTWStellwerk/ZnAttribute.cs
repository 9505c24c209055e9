/*
 * Carries a train-number field's state: the Zugnummer string and two flags. The flags are held as
 * 1 or 0 bytes and exposed as bool properties. Clone uses the private copy constructor, which sets
 * the identifying strings through SetValues and then copies all three values, so the copy has the
 * same Id.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
	[Serializable]
	public class ZnAttribute : ObjectAttribute, IZnAttribute
	{
		#region private member
		private byte m_IsAngenommen;
		private byte m_IsAnbieter;
		/// <summary>
		/// Starts as an empty string rather than null. Clone, however, copies whatever the source
		/// holds, including null.
		/// </summary>
		private string m_Zugnummer="";
		#endregion

		#region public ZnAttribute
		public ZnAttribute()
		{
		}
		#endregion
        #region private ZnAttribute ctor
        private ZnAttribute(IZnAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            this.m_Zugnummer = copyObject.Zugnummer;
            this.IsAngenommen   = copyObject.IsAngenommen;
            this.IsAnbieter     = copyObject.IsAnbieter;

        }
        #endregion
        #region IZnAttribute Members
        public string Zugnummer
		{
			get
			{
				return m_Zugnummer;
			}
			set
			{
				m_Zugnummer = value;
			}
		}

		public bool IsAngenommen
		{
			get
			{
				// Only the byte 1 reads as true. The setter stores only 1 or 0.
				return (m_IsAngenommen == 1);
			}
			set
			{
				if (value)
				{
					m_IsAngenommen = 1;
				}
				else
				{
					m_IsAngenommen = 0;
				}
			}
		}

		public bool IsAnbieter
		{
			get
			{
				return (m_IsAnbieter == 1);
			}
			set
			{
				if (value)
				{
					m_IsAnbieter = 1;
				}
				else
				{
					m_IsAnbieter = 0;
				}
			}
		}
		#endregion

        #region Clone
        public override object Clone()
        {
            ZnAttribute clonedObject = new ZnAttribute(this);
            return clonedObject;
        }
        #endregion

    }
}
