/*
 * Object attribute that carries one settable BlockSound flag and is cloneable through
 * IObjektAttribut.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBlockAttribute : IObjektAttribut, ICloneable
    {
        bool BlockSound
        {
            get;
            set;
        }
    }
}
