/*
 * Cloneable attribute that pairs an int GesamtZaehlwerk with a byte BsaIndex, the same index type
 * IBsaTextAttribute uses.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IGesamtZaehlwerkAttribute : IObjektAttribut, ICloneable
    {
        int GesamtZaehlwerk
        {
            get;
            set;
        }

        byte BsaIndex
        {
            get;
            set;
        }
    }
}
