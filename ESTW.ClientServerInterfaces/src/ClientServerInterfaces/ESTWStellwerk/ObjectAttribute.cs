/*
 * Holds the three strings that identify an interlocking object's attribute set, joins them into an
 * Id, and bases equality and hashing on that Id. Derived classes fill the strings through
 * SetValues or SetId and implement Clone. The derived classes here do this through a private copy
 * constructor that calls SetValues before copying anything else.
 */
using System;


namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable]
    public abstract class ObjectAttribute : IObjektAttribut, ICloneable
    {
        #region private member
        private string m_estwStellbefehl;
        private string m_PositioningCmd;
        private string m_type;
        #endregion

        #region IObjektAttribut Members

        public abstract object Clone();

        public void SetValues(string estwStellbefehl, string positioningCmd, string type)
        {
            m_estwStellbefehl = estwStellbefehl;
            m_PositioningCmd = positioningCmd;
            m_type = type;
        }

        public string Id
        {
            get
            {
                // The three parts are joined with no separator. For example, Stellbefehl "A",
                // ObjType "B" and EstwStellbefehl "C" give "ABC". A null part adds nothing, so Id
                // is never null.
                return (m_PositioningCmd + ObjType + m_estwStellbefehl);
            }
        }

        public string EstwStellbefehl
        {
            get
            {
                return m_estwStellbefehl;
            }
        }

        public string Stellbefehl
        {
            get
            {
                return m_PositioningCmd;
            }
        }

        public string ObjType
        {
            get
            {
                return m_type;
            }
        }

        public void SetId(string strEstwStellbefehl, string strStellbefehl, System.Type type)
        {
            m_estwStellbefehl = strEstwStellbefehl;
            m_PositioningCmd = strStellbefehl;
            // Stores the type's ToString text as ObjType. A null type throws
            // NullReferenceException.
            m_type = type.ToString();
        }
        #endregion

        #region public Equals and GetHashCode
        public bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            // Returns true only when obj is an ISwitchAttribute whose Id string equals this Id.
            // Null and every other type give false.
            if (obj is ISwitchAttribute)
            {
                ISwitchAttribute objAttr = (ISwitchAttribute)obj;


                if (Id.Equals(objAttr.Id))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public int GetHashCode()
        {
            // Hashes the same Id that Equals compares, so objects with equal Ids get equal hash
            // codes.
            return Id.GetHashCode();
        }
        #endregion
    }
}
