/*
 * Serializable monitor picture kinds; Unknown is 0, so an unset value reads as Unknown.
 */
using System;
namespace ESTW.ClientServerInterfaces
{
    [Serializable]
    public enum MonitorBildType
    {
        Unknown = 0,
        MagnifyDisplay,
        RangeOverview,
        Kommunikationsanzeige
    }
}
