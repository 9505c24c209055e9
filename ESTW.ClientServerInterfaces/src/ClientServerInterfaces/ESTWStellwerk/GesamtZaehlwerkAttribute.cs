/*
 * Holds an int counter and a byte index next to the base values. Clone uses the private
 * constructor, which copies the base values through SetValues and then both fields.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class GesamtZaehlwerkAttribute : ObjectAttribute, IGesamtZaehlwerkAttribute
    {
        private int m_GesamtZaehlwerk;
        /// <summary>
        /// Being a byte, BsaIndex only covers 0 to 255, and an int has to be cast explicitly before
        /// it can be assigned.
        /// </summary>
        private byte m_bsaIndex;

        public GesamtZaehlwerkAttribute(){}

        private GesamtZaehlwerkAttribute(IGesamtZaehlwerkAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            m_GesamtZaehlwerk = copyObject.GesamtZaehlwerk;
            m_bsaIndex = copyObject.BsaIndex;
        }

        public int GesamtZaehlwerk
        {
            get { return m_GesamtZaehlwerk; }
            set { m_GesamtZaehlwerk = value; }
        }

        public byte BsaIndex
        {
            get { return m_bsaIndex; }
            set { m_bsaIndex = value; }
        }

        public override object Clone()
        {
            return new GesamtZaehlwerkAttribute(this);
        }
    }
}
