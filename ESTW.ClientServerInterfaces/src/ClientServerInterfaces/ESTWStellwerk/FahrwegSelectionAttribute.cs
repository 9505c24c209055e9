/*
 * Adds a selection type, an overlay switch position and an overlay crossing-switch illumination to
 * the base attribute values. Clone makes a copy of every field through the private constructor.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class FahrwegSelectionAttribute : ObjectAttribute, IFahrwegSelectionAttribute
    {
        private FahrwegSelectionType m_SelectionObjectType;
        private Weichenlage m_OverlaySwitchposition;
        /// <summary>
        /// New instances start with Kreuzung1und2waagrecht, while the other two fields keep their
        /// enum defaults.
        /// </summary>
        private KreuzungsweichenAusleuchtung m_OverlaySwitchIllumination = KreuzungsweichenAusleuchtung.Kreuzung1und2waagrecht;

        public FahrwegSelectionAttribute() {}

        /// <summary>
        /// Clone is its only caller. It passes the source's three base values to SetValues, then
        /// copies the three fields of this class.
        /// </summary>
        private FahrwegSelectionAttribute(IFahrwegSelectionAttribute copyObject)
        {
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            m_OverlaySwitchIllumination = copyObject.OverlaySwitchIllumination;
            m_SelectionObjectType = copyObject.SelectionObjectType;
            m_OverlaySwitchposition = copyObject.OverlaySwitchposition;
        }

        public KreuzungsweichenAusleuchtung OverlaySwitchIllumination
        {
            get { return m_OverlaySwitchIllumination; }
            set { m_OverlaySwitchIllumination = value; }
        }

        public Weichenlage OverlaySwitchposition
        {
            get { return m_OverlaySwitchposition; }
            set { m_OverlaySwitchposition = value; }
        }

        public FahrwegSelectionType SelectionObjectType
        {
            get { return m_SelectionObjectType; }
            set { m_SelectionObjectType = value; }
        }

        public override object Clone()
        {
           return new FahrwegSelectionAttribute(this);
        }
    }
}
