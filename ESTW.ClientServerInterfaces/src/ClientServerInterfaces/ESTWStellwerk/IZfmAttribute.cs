/*
 * Cloneable attribute that exposes one settable ZfmState, laid out like IFuemAttribute.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IZfmAttribute : IObjektAttribut, ICloneable
    {
        ZfmState Zfmstate
        {
            get;
            set;
        }
    }
}
