/*
 * Cloneable attribute that holds a settable KfText string and a KfObjects string array.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IKfTextAttribute : IObjektAttribut, ICloneable
    {
        string KfText
        {
            get;
            set;
        }

        string[] KfObjects
        {
            get;
            set;
        }
    }
}
