using System;
using System.Security.Permissions;
using ESTW.ClientServerInterfaces.ESTWServer;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Default base for the logon remoting interface, like EstwFrontEndProxy: every member is
    /// virtual and returns a neutral value. The licence call is answered only by a real server.
    /// </summary>
    [Serializable]
    public class UserLogonLogoffProxy : MarshalByRefObject, IUserLogonLogoff
    {
        #region IUserLogonLogoff members
        public virtual string GetCurrentVersion()
        {
            return null;
        }

        public virtual void LogoffUser(Guid userId, Guid remotingId)
        {
        }

        public virtual string LogonUser(Guid userId, Guid remotingId, string nickname)
        {
            return null;
        }

        public virtual byte[][] GetTestLicenseData(UInt64 processorId, string mac, string usbid, byte[] encryptedMessage, byte[] iv, string userName, byte[] publicKeyA)
        {
            return null;
        }

        /// <summary>
        /// With no server behind the proxy no text is delivered.
        /// </summary>
        public virtual FailureReason SendTextToUser(string strOwnNickname, Guid userIdGuid, Guid remotingIdGuid, string strToNickname, byte[] pdfFile, int iFileOffset, int fileLaenge, string strText)
        {
            return FailureReason.ServerDown;
        }
        #endregion

        #region MarshalByRefObject overrides
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion
    }
}
