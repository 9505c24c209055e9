using System;
using System.Collections.Generic;
using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// class implementing public interface for communication display documents
    /// </summary>
    [Serializable]
    public sealed class CommunicationDisplay : AestwView, ICommunicationDisplay, IEstwMonitorBild, ICloneable, IDisposable
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has a null container until one is assigned
        /// through MonitorBildContainer.
        /// </summary>
        [NonSerialized]
        private ESTW.Interfaces.ESTWStellwerk.IMonitorBildContainer m_MonitorBildContainer;

        /// <summary>
        /// initialisiert die Klasse
        /// </summary>
        public CommunicationDisplay()
        {
        }

        /// <summary>
        /// liefert eine Instanz der Monitorbildklasse
        /// </summary>
        /// <param name="strId">Id der Instanz</param>
        /// <param name="strName">Name des Bildes</param>
        /// <param name="strPositioningCmd">Default-Positionierungs-Kommando</param>
        /// <param name="guidEstw1">Guid des EStW-Servers für die Deklaration und die Lagepläne</param>
        /// <param name="guidEstws">Guid der EStW-Server</param>
        /// <param name="iWidth">Breite des Bildes</param>
        /// <param name="iHeight">Höhe des Bildes</param>
        public CommunicationDisplay(string strId, string strName, string strPositioningCmd,
            Guid guidEstw1, List<Guid> guidEstws, int iWidth, int iHeight, Guid guidOriginGuid, ITraceFile ifcTraceFile) :
            base(strId, strName, strPositioningCmd, MonitorBildType.Kommunikationsanzeige,
            guidEstw1, guidEstws, iWidth, iHeight, guidOriginGuid, ifcTraceFile)
        {
            // The base constructor runs first and may already have assigned the container through
            // the overridden property. In that case that container is kept.
            if (m_MonitorBildContainer == null)
            {
                m_MonitorBildContainer = new Stellwerk.MonitorDisplayContainer(ifcTraceFile);
            }
        }

        /// copy constructor
        internal CommunicationDisplay(ICommunicationDisplay copyObject)
            : base((IEstwMonitorBild)copyObject)
        {
            // A clone never shares the original's container. Callers must assign one before using
            // it.
            m_MonitorBildContainer = null;
        }

        #region ICloneable Members

        /// <summary>
        /// Goes through the copy constructor, so the clone gets a null MonitorBildContainer.
        /// </summary>
        public object Clone()
        {
            return new CommunicationDisplay(this);
        }

        #endregion

        /// <summary>
        /// Kept together with GetHashCode, so equal instances, as decided by the base class, hash
        /// alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void Dispose()
        {
        }

        #region IMonitorBild Members

        override public ESTW.Interfaces.ESTWStellwerk.IMonitorBildContainer MonitorBildContainer
        {
            get { return m_MonitorBildContainer; }
            set { m_MonitorBildContainer = value; }
        }

        #endregion
    }
}
