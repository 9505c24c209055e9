/*
 * Plain serializable holder for one vehicle's position: vehicle id, ESTW guid, position id, place
 * on the track and running direction. Each value has a get/set property that does no checking.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    /// <summary>
    /// Position of one vehicle of a group on a track within one ESTW.
    /// </summary>
    [Serializable()]
    public class FahrzeugPosition : IFahrzeugPosition, ICloneable
    {
        #region Member

        private string m_FahrzeugId;
        private Guid m_EstWguid;
        private string m_PositionId;
        private int m_GleisPosition;
        private FahrzeugRichtungType m_FahrzeugRichtung;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Leaves both ids null, the guid as Guid.Empty, the track position at 0 and the direction
        /// at its enum default.
        /// </summary>
        public FahrzeugPosition()
        {
        }

        /// <summary>
        /// Copies field by field from any IFahrzeugPosition, so copyObject must not be null. The
        /// strings are shared references, but strings cannot be changed in place.
        /// </summary>
        public FahrzeugPosition(IFahrzeugPosition copyObject)
        {
            m_FahrzeugId = copyObject.FahrzeugId;
            m_EstWguid = copyObject.EstWguid;
            m_PositionId = copyObject.PositionId;
            m_GleisPosition = copyObject.GleisPosition;
            m_FahrzeugRichtung = copyObject.FahrzeugRichtung;
        }
        #endregion

        /// <summary>
        /// Goes through the copy constructor, so later writes to the clone leave this instance as
        /// it is.
        /// </summary>
        public object Clone()
        {
            return new FahrzeugPosition(this);
        }

        public string FahrzeugId
        {
            get { return m_FahrzeugId; }
            set { m_FahrzeugId = value; }
        }

        public Guid EstWguid
        {
            get { return m_EstWguid; }
            set { m_EstWguid = value; }
        }

        public string PositionId
        {
            get { return m_PositionId; }
            set { m_PositionId = value; }
        }

        public int GleisPosition
        {
            get { return m_GleisPosition; }
            set { m_GleisPosition = value; }
        }

        public FahrzeugRichtungType FahrzeugRichtung
        {
            get { return m_FahrzeugRichtung; }
            set { m_FahrzeugRichtung = value; }
        }
    }
}
