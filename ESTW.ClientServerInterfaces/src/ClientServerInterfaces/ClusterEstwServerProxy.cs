/*
 * Defines the remoting base for the cluster server, where every IClusterEstwServer member has a
 * do-nothing default, plus the EventArgs types that travel with its events. The three events are
 * static, so every instance shares one handler list. The protected Fire methods let a derived
 * class pass in a default result, hand it to the handler wrapped in an EventArgs, and return
 * whatever the handler answers. If no handler is attached, the default comes back unchanged.
 * Overriding InitializeLifetimeService keeps remote instances from expiring on a lease.
 */
using System;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW.ClientServerInterfaces
{
    [Serializable] public class ClusterEstwServerProxy : MarshalByRefObject, IClusterEstwServer
    {
        #region Events

        /// <summary>
        /// Static, so a handler attached once hears calls on every proxy instance, and sender tells
        /// which instance raised it; the Get and Set variants share one delegate type.
        /// </summary>
        public static event ServerAutoLoadAllEstwDelegate EventGetServerAutoLoadAllEstw;
        public static event ServerAutoLoadAllEstwDelegate EventSetServerAutoLoadAllEstw;
        /// <summary>
        /// Its delegate returns an EstwServerErrorNr, and that return value, not the args, is what
        /// FireEventRestartServer passes on.
        /// </summary>
        public static event RestartClusterServerDelegate EventRestartClusterServer;
        #endregion

        #region events Args fire methods
        /// <summary>
        /// Returns the handler's bool when one is attached, else the given default; e.g.
        /// FireEventGetServerAutoLoadAllEstw(true) with a handler returning false yields false, and
        /// without a handler yields true. With several handlers, a multicast delegate returns the
        /// last one's result.
        /// </summary>
        protected bool FireEventGetServerAutoLoadAllEstw(bool retvalue)
        {
            if (EventGetServerAutoLoadAllEstw != null)
            {
                retvalue = EventGetServerAutoLoadAllEstw(this, new ServerAutoLoadAllEstwEventArgs(retvalue));
            }
            return retvalue;
        }

        /// <summary>
        /// Same pattern as the getter variant: the incoming value is only a default, and the
        /// handler's return value replaces it.
        /// </summary>
        protected bool FireEventSetServerAutoLoadAllEstw(bool retvalue)
        {
            if (EventSetServerAutoLoadAllEstw != null)
            {
                retvalue = EventSetServerAutoLoadAllEstw(this, new ServerAutoLoadAllEstwEventArgs(retvalue));
            }
            return retvalue;
        }

        /// <summary>
        /// The handler receives errortext as a copy inside RestartServerEventArgs. Only its
        /// returned error number is taken, so this method never writes errortext back to the
        /// caller.
        /// </summary>
        protected EstwServerErrorNr FireEventRestartServer(ref string errortext, EstwServerErrorNr retvalue)
        {
            if (EventRestartClusterServer != null)
            {
                RestartServerEventArgs args = new RestartServerEventArgs(ref errortext, retvalue);
                retvalue = EventRestartClusterServer(this, args);
            }
            return retvalue;
        }
        #endregion

        #region MarshalByRefObject overrides
        /// <summary>
        /// A null lease means .NET Remoting never collects this object for lease expiry; it lives
        /// as long as its host keeps it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion

        #region IClusterEstwServer Member(s)

        /// <summary>
        /// Defaults for a proxy with no live cluster server: null or empty string, false, and no-op
        /// methods, so derived classes override what they serve.
        /// </summary>
        public virtual string UpdateEstwFromClusterServer(IEstwSelectStateContainer ifcEstwSelectStateContainer, IEstwMonitorViewContainer ifcEstwMonitorViewContainer, string strClusterUrl, bool removeClusterServerPermanentTillNextProgramstart)
        {
            return null;
        }

        public virtual bool IsEstwUpdateAllowed(System.Guid userId, string strPathName)
        {
            return false;
        }

        public virtual bool CheckUserLoginExist(System.Guid estwGuid)
        {
            return false;
        }

        public virtual string GetUrl()
        {
            return "";
        }

        public virtual void SendChangedZugdaten(IZugdaten zugdaten)
        {
        }

        public virtual bool ClusterServerUpdateZugdatenToServerThread(IZugdaten zugdaten, System.Security.SecureString admin)
        {
            return false;
        }

        /// <summary>
        /// The getter always reports true and the setter discards the value, so a set followed by a
        /// get does not round-trip unless overridden.
        /// </summary>
        public virtual bool ServerAutoLoadAllEstw
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The default reports ConnectFailed together with a matching errortext, so callers get a
        /// usable message even when nothing is overridden.
        /// </summary>
        public virtual EstwServerErrorNr RestartServer(System.Guid userId, out string errortext)
        {
            errortext = "No Connection to ESTW ClusterServer";
            return EstwServerErrorNr.ConnectFailed;
        }

        public virtual void ReconnectClusterServer()
        {
        }
        #endregion
    }
    /// <summary>
    /// Carries the container by reference; a handler may fill it or replace it through the setter.
    /// </summary>
    public class GetAllAvailableEstwEventArgs : System.EventArgs
    {
        IEstwSelectStateContainer m_ifcEstwSelectStateContainer = null;

        public GetAllAvailableEstwEventArgs(IEstwSelectStateContainer ifcEstwSelectStateContainer)
        {
            m_ifcEstwSelectStateContainer = ifcEstwSelectStateContainer;
        }

        public IEstwSelectStateContainer EstwSelectStateContainer
        {
            get { return m_ifcEstwSelectStateContainer; }
            set { m_ifcEstwSelectStateContainer = value; }
        }
    }
    public class GetAllClusterServerUrlsEventArgs : System.EventArgs
    {
        string[] m_urls = null;
        EstwServerErrorNr m_ServerErrorNr;
        /// <summary>
        /// urls is taken by ref but only its reference is stored, so assigning Urls later does not
        /// change the caller's variable; elements changed in place are seen by both.
        /// </summary>
        public GetAllClusterServerUrlsEventArgs(ref string[] urls, EstwServerErrorNr serverErrorNr)
        {
            this.Urls = urls;
            m_ServerErrorNr = serverErrorNr;
        }
        public string[] Urls
        {
            get { return m_urls; }
            set { m_urls = value; }
        }
        public EstwServerErrorNr ServerErrorNr
        {
            get { return m_ServerErrorNr; }
            set { m_ServerErrorNr = value; }
        }
    }

    public class GetCurrentVersionEventArgs : System.EventArgs
    {
        string m_currentVersion = null;

        public GetCurrentVersionEventArgs(string currentVersion)
        {
            this.CurrentVersion = currentVersion;
        }

        public string CurrentVersion
        {
            get { return m_currentVersion; }
            set { m_currentVersion = value; }
        }
    }

    /// <summary>
    /// Wraps the flag passed in by the FireEvent methods as the handler's starting value.
    /// </summary>
    public class ServerAutoLoadAllEstwEventArgs : System.EventArgs
    {
        bool m_bServerAutoLoadAllEstw;

        public ServerAutoLoadAllEstwEventArgs(bool serverAutoLoadAllEstw)
        {
            m_bServerAutoLoadAllEstw = serverAutoLoadAllEstw;
        }

        public bool ServerAutoLoadAllEstw
        {
            get { return m_bServerAutoLoadAllEstw; }
            set { m_bServerAutoLoadAllEstw = value; }
        }
    }

    public class RestartServerEventArgs : System.EventArgs
    {
        string m_errortext = null;
        EstwServerErrorNr m_ServerErrorNr;
        /// <summary>
        /// errortext is taken by ref but only copied into Errortext, like the urls of
        /// GetAllClusterServerUrlsEventArgs.
        /// </summary>
        public RestartServerEventArgs(ref string errortext, EstwServerErrorNr serverErrorNr)
        {
            this.Errortext = errortext;
            m_ServerErrorNr = serverErrorNr;
        }
        public string Errortext
        {
            get { return m_errortext; }
            set { m_errortext = value; }
        }
        public EstwServerErrorNr ServerErrorNr
        {
            get { return m_ServerErrorNr; }
            set { m_ServerErrorNr = value; }
        }
    }
}
