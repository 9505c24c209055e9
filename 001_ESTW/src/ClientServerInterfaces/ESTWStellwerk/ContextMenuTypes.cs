using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// A Flags enum with no zero member, so "no menu" cannot be named. Values combine, for example
    /// Device | CompleteRailwayStartpoint = 3.
    /// </summary>
    [Flags]
    public enum ContextMenuTypes
    {
        Device = 1,
        CompleteRailwayStartpoint = 2,
        CompleteRailwayEndpoint = 4, 
        ArrangeRailwayStartpoint = 8,
        ArrangeRailwayEndpoint = 16,
    }
}
