using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// A Flags enum; None (0) is the mode with no flag set. Values combine, for example
    /// Device | CompleteRailwayStartpoint = 3.
    /// </summary>
    [Flags]
    public enum ContextMenuTypes
    {
        None = 0,
        Device = 1,
        CompleteRailwayStartpoint = 2,
        CompleteRailwayEndpoint = 4, 
        ArrangeRailwayStartpoint = 8,
        ArrangeRailwayEndpoint = 16,
    }
}
