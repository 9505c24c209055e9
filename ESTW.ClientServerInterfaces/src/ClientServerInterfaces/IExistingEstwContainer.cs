using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Represents all EXistingEStw names in the estw0 folder, to be sent to the server when it asks for those.
    /// </summary>
    public interface IExistingEstwContainer : IClientServerMessage, ICloneable
    {
        /// <summary>
        /// Count belongs with EstwObjects, so the two have to be kept in step.
        /// </summary>
        int Count { get; }

        IEstwSelection[] EstwObjects { get; set; }

    }
}
