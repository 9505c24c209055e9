/*
 * One running ESTW process: server, owner, names, GUID, short name and positioning command. It
 * also holds hidden users and IsAllowed(userId), which answers for one user.
 */
using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// represents an EstwSelection instance, which is a running ESTW process.
    /// </summary>
    public interface IEstwSelection : ICloneable
    {
        string EstwServer { get; set; }
        Guid UserId { get; set; }
        string Nickname { get; set; }
        string Name { get; set; }
        Guid EstwGuid { get; set; }
        string EstwKurzbezeichnung { get; set; }
        string EstwPositioningCmd { get; set; }
        Boolean Equals(Object obj);
        int GetHashCode();
        Boolean IsAllowed(Guid userId);
        Guid[] HiddenUsers { get; set; }
        Boolean IsHidden { get; set; }

    }
}
