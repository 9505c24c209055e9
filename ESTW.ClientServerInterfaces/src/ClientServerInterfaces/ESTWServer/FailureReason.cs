/*
 * Serializable result codes for server calls such as UseEstwMonitorView and SendTextToUser.
 * Success is 1, so an unset value of 0 reads as ServerDown.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWServer
{
    [Serializable]
    public enum FailureReason
    {
        ServerDown = 0,
        Success = 1,
        LoginForbidden = 2,
        NicknameUsed = 3,
        LogedOut = 4,
        Ack = 5,
        Nak = 6,
        Kommunikationsfehler = 7,
        MonitorbildUsedByOtherUser = 8,
        EstwNotExist = 9,
        MonitorbildBereitsAufgeschaltet = 10,
        EstwNoRunningState = 11,
        NickNameNotExist = 12
    }
}
