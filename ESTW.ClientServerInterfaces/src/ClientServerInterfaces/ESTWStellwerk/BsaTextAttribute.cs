/*
 * Object attribute for a BSA text element that carries a numeric value, an index, two byte-sized
 * lock settings and an input-line string, all as plain get/set storage. Clone builds a new
 * instance through the private copy constructor. That constructor passes the base command strings
 * and object type through SetValues and then copies each field of this class.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable]
    public sealed class BsaTextAttribute : ObjectAttribute, IBsaTextAttribute, IObjektAttribut, ICloneable
    {
        /// <summary>
        /// A 64-bit unsigned value; the setter applies no range check.
        /// </summary>
        private ulong m_Value;

        private byte m_bsaIndex;

        private byte m_wlkSperre;

        private byte m_wlkSperreAnzeigen;

        private string m_Eingabezeile;

        public BsaTextAttribute()
        {
        }

        /// <summary>
        /// Copies the base values first and then each of the five fields. Any new field added to
        /// this class must also be copied here, or clones will lose it.
        /// </summary>
        private BsaTextAttribute(IBsaTextAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);
            m_Value = copyObject.Value;
            m_bsaIndex = copyObject.BsaIndex;
            m_wlkSperre = copyObject.WlkSperre;
            m_wlkSperreAnzeigen = copyObject.WlkSperreAnzeigen;
            m_Eingabezeile = copyObject.Eingabezeile;
        }

        public ulong Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public byte BsaIndex
        {
            get
            {
                return m_bsaIndex;
            }
            set
            {
                m_bsaIndex = value;
            }
        }

        public byte WlkSperre
        {
            get
            {
                return m_wlkSperre;
            }
            set
            {
                m_wlkSperre = value;
            }
        }

        public byte WlkSperreAnzeigen
        {
            get
            {
                return m_wlkSperreAnzeigen;
            }
            set
            {
                m_wlkSperreAnzeigen = value;
            }
        }

        public string Eingabezeile
        {
            get
            {
                return m_Eingabezeile;
            }
            set
            {
                m_Eingabezeile = value;
            }
        }

        public override object Clone()
        {
            return new BsaTextAttribute((IBsaTextAttribute)this);
        }
    }
}
