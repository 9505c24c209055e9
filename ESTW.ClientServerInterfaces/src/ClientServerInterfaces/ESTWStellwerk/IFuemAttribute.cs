/*
 * Cloneable attribute that exposes one settable FuemState.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IFuemAttribute : IObjektAttribut, ICloneable
    {
        FuemState Fuemstate
        {
            get;
            set;
        }
    }
}
