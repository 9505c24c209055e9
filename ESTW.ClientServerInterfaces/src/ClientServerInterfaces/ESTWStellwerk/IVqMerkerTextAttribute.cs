/*
 * Cloneable attribute with three settable strings, ObjectName, Merker and MarkierterMerker, and no
 * rule linking them.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IVqMerkerTextAttribute : IObjektAttribut, ICloneable
    {
        string ObjectName
        {
            get;
            set;
        }

        string Merker
        {
            get;
            set;
        }

        string MarkierterMerker
        {
            get;
            set;
        }
    }
}
