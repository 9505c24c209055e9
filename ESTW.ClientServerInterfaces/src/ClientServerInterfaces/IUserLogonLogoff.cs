/*
 * Session contract: a version query, logon with a nickname, logoff by user and session ID, a test
 * license data exchange, and sending text or a file to another user by nickname. The first four
 * members each carry a StrongNameIdentityPermission with SecurityAction.Assert for the same
 * strong-name public key, while SendTextToUser has none.
 */
using System;
using System.Security.Permissions;
using System.Security.Policy;
using ESTW.ClientServerInterfaces.ESTWServer;

namespace ESTW.ClientServerInterfaces
{
    public interface IUserLogonLogoff
    {
        [StrongNameIdentityPermission(SecurityAction.Assert, PublicKey = "00240000048000009400000006020000002400005253413100040000010001007D53E001D259870379A5059E14C2693D2269ABBA3DC7D02C41402CF9074AB5FE7A5254CA397DEDFF5CBA524FB0A65CA2D8EB23695D8139DEBD1F96D623CD7FECD1BDBEB274CD818323A614452143573E9B5BCF57C5D2BB47021708BC8201681601115FB4845375D92FD434467C196F7BA13F6BC30C2CFCBB1E6F7633576C4CEA")]
        string GetCurrentVersion();

        [StrongNameIdentityPermission(SecurityAction.Assert, PublicKey = "00240000048000009400000006020000002400005253413100040000010001007D53E001D259870379A5059E14C2693D2269ABBA3DC7D02C41402CF9074AB5FE7A5254CA397DEDFF5CBA524FB0A65CA2D8EB23695D8139DEBD1F96D623CD7FECD1BDBEB274CD818323A614452143573E9B5BCF57C5D2BB47021708BC8201681601115FB4845375D92FD434467C196F7BA13F6BC30C2CFCBB1E6F7633576C4CEA")]
        void LogoffUser(Guid userId, Guid remotingId);

        /// <summary>
        /// Logon hands back a string, unlike SendTextToUser, which reports a FailureReason.
        /// </summary>
        [StrongNameIdentityPermission(SecurityAction.Assert, PublicKey = "00240000048000009400000006020000002400005253413100040000010001007D53E001D259870379A5059E14C2693D2269ABBA3DC7D02C41402CF9074AB5FE7A5254CA397DEDFF5CBA524FB0A65CA2D8EB23695D8139DEBD1F96D623CD7FECD1BDBEB274CD818323A614452143573E9B5BCF57C5D2BB47021708BC8201681601115FB4845375D92FD434467C196F7BA13F6BC30C2CFCBB1E6F7633576C4CEA")]
        string LogonUser(Guid userId, Guid remotingId, string nickname);
        /// <summary>
        /// Takes processor ID, MAC and USB ID strings, an encrypted message with its IV, a user
        /// name and a public key, and returns an array of byte arrays.
        /// </summary>
        [StrongNameIdentityPermission(SecurityAction.Assert, PublicKey = "00240000048000009400000006020000002400005253413100040000010001007D53E001D259870379A5059E14C2693D2269ABBA3DC7D02C41402CF9074AB5FE7A5254CA397DEDFF5CBA524FB0A65CA2D8EB23695D8139DEBD1F96D623CD7FECD1BDBEB274CD818323A614452143573E9B5BCF57C5D2BB47021708BC8201681601115FB4845375D92FD434467C196F7BA13F6BC30C2CFCBB1E6F7633576C4CEA")]
        byte[][] GetTestLicenseData(
            UInt64 processorId, string mac,
            string usbid,
            byte[] encryptedMessage,
            byte[] iv,
            string userName,
            byte[] publicKeyA);

        /// <summary>
        /// The recipient is found by nickname, and iFileOffset and fileLaenge accompany pdfFile as
        /// a position and length. The result is a FailureReason, which includes NickNameNotExist.
        /// </summary>
        FailureReason SendTextToUser(string strOwnNickname, Guid userIdGuid, Guid remotingIdGuid, string strToNickname, byte[] pdfFile, int iFileOffset, int fileLaenge, string strText);
    }
}
