/*
 * Holds an actual and a requested ErlaubnisRichtung plus two flags, which are stored as 1/0 bytes
 * behind bool properties. Clone copies everything through the private constructor after passing
 * the base values to SetValues.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class PermissionAttribute : ObjectAttribute, IPermissionAttribute
    {
        /// <summary>
        /// The two directions are independent fields, and no code here keeps them equal.
        /// </summary>
        private ErlaubnisRichtung m_ActualErlaubnisRichtung;
        private ErlaubnisRichtung m_RequestedErlaubnisRichtung;
        byte m_StreckeBesetzt;
        byte m_Rangierstr;

        public PermissionAttribute() 
        {}

        /// <summary>
        /// The flags are assigned through their properties, so the copy holds them as 1 or 0.
        /// </summary>
        private PermissionAttribute(IPermissionAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            m_ActualErlaubnisRichtung = copyObject.ActualErlaubnisRichtung;
            m_RequestedErlaubnisRichtung = copyObject.RequestedErlaubnisRichtung;
            StreckeBesetzt = copyObject.StreckeBesetzt;
            Rangierstr = copyObject.Rangierstr;
        }

        public ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get { return m_ActualErlaubnisRichtung; }
            set { ; m_ActualErlaubnisRichtung = value; }
        }

        public ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get { return m_RequestedErlaubnisRichtung; }
            set { ; m_RequestedErlaubnisRichtung = value; }
        }

        /// <summary>
        /// A new instance reads false for both StreckeBesetzt and Rangierstr, because byte fields
        /// start at 0.
        /// </summary>
        public bool StreckeBesetzt
        {
            get { return m_StreckeBesetzt == 1; }
            set { if (value) { m_StreckeBesetzt = 1; } else { m_StreckeBesetzt = 0; } }
        }

        public bool Rangierstr
        {
            get { return m_Rangierstr == 1; }
            set { if (value) { m_Rangierstr = 1; } else { m_Rangierstr = 0; } }
        }

        public override object Clone()
        {
            return new PermissionAttribute(this);
        }
    }
}
