/*
 * Declares command-line settings: host, domain and port values for the client and the server,
 * feature switches, and four Hsi configuration strings.
 */
namespace ESTW.Server.Interfaces.CmdLineMgr
{
    public interface ICmdLineMgr
    {
        #region Properties
        bool TraceFile { get; set; }
        bool IsLocalServer();
        string Host { get; set; }
        string ServerHost { get; set; }
        string Domain { get; set; }
        int Connection { get; set; }
        /// <summary>
        /// Ports are uint, so they cannot hold negative values, while Connection is a signed int.
        /// </summary>
        uint Port { get; set; }
        uint ServerPort { get; set; }
        bool Autostart { get; set; }
        bool ClusterServer { get; set; }
        bool Zugsimulation { get; set; }
        bool ServerAutoLoadAllEstw { get; set; }
        string Hsi1Config { get; set; }
        string Hsi2Config { get; set; }
        string Hsi3Config { get; set; }
        string Hsi4Config { get; set; }
        bool ProtocolHsi { get; set; }
        #endregion
    }
}
