/*
 * Packages a request tagged ServerCallApi.SelectEstwView: the constructor hands the user and
 * remoting ids plus that tag to ServerCall and keeps the target Guid, monitor picture type and
 * position string in readonly fields, so they cannot change after construction.
 */
namespace ESTW.ClientServerInterfaces {

    public sealed class SelectEstwViewCall :  ServerCall {

        readonly System.Guid m_estw;
        readonly MonitorBildType m_MonitorBildType;
        readonly string m_strPosCmd;

        /// <summary>
        /// strPosCmd is stored exactly as passed, with no check, and EstwViewPosCmd returns it
        /// unchanged.
        /// </summary>
        public SelectEstwViewCall(System.Guid estw,MonitorBildType monitorBildType, string strPosCmd, System.Guid userId, System.Guid remotingId)
          : base(userId, remotingId, ServerCallApi.SelectEstwView) {
            m_estw = estw;
            m_MonitorBildType = monitorBildType;
            m_strPosCmd = strPosCmd;
        }


        /// <summary>
        /// Gibt die StwGuid zurueck die ausgewaehlt werden soll
        /// </summary>
        public System.Guid EstwGuid {
            get { return m_estw; }
        }


        public MonitorBildType MonitorBildType {
            get { return m_MonitorBildType; }
        }

        public string EstwViewPosCmd {
            get {
                return m_strPosCmd;
            }
        }

    }
}
