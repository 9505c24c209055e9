/*
 * Holds a text and an array of object names besides the base values. A Clone gets its own new
 * array, while the KfObjects setter stores whatever array it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class KfTextAttribute : ObjectAttribute, IKfTextAttribute
    {
        private string m_kfText;
        private string[] m_kfObjects;

        public KfTextAttribute(){}

        private KfTextAttribute(IKfTextAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            m_kfText = copyObject.KfText;
            // A null array in the source stays null in the copy. Otherwise the list round trip
            // yields a new array with the same strings in the same order.
            if (copyObject.KfObjects != null)
            {
                List<string> lst = new List<string>();
                lst.AddRange(copyObject.KfObjects);
                m_kfObjects = lst.ToArray();
            }
        }

        public string KfText 
        {
            get { return m_kfText; }
            set { m_kfText = value; }
        }

        public string[] KfObjects
        {
            get { return m_kfObjects; }
            set { m_kfObjects = value; }
        }

        public override object Clone()
        {
            return new KfTextAttribute(this);
        }
    }
}
