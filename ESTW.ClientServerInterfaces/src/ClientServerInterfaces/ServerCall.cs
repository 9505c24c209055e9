/*
 * Carries what every server request shares: the user and remoting Guids and a ServerCallApi tag
 * naming the call the server should run. SelectEstwViewCall sets the tag to SelectEstwView through
 * this constructor, and all three values stay settable afterwards.
 */
using System;

namespace ESTW.ClientServerInterfaces {

    public class ServerCall : IServerCall {

        public const int MAXRETRYCOUNT = 30;

        public enum ServerCallApi {
            NoCall,
            SelectEstwView,
            SelectLok,
            DeSelectAllEstwViews
        }

        System.Guid m_userId;
        System.Guid m_remotingId;
        /// <summary>
        /// NoCall is only the field initializer, because the constructor always overwrites it
        /// through CallApi with the value passed in.
        /// </summary>
        ServerCallApi m_ServerCallApi = ServerCallApi.NoCall;

        public ServerCall(System.Guid userId, System.Guid remotingId, ServerCallApi callApi) {
            m_userId = userId;
            m_remotingId = remotingId;
            CallApi = callApi;
        }



        public System.Guid UserId { get { return m_userId; } set { m_userId = value; } }
        public System.Guid RemotingId { get { return m_remotingId; } set { m_remotingId = value; } }

        /// <summary>
        /// Gibt den Aufruf an, der vom Server ausgefuehrt werden soll
        /// </summary>
        public ServerCallApi CallApi {
            get => m_ServerCallApi;
            set { m_ServerCallApi = value; }
        }

    }
}
