/*
 * Cloneable attribute with actual and requested ErlaubnisRichtung as separate properties, plus
 * StreckeBesetzt and Rangierstr flags. IRelaisblockAttribute repeats these and adds an own
 * direction.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IPermissionAttribute : IObjektAttribut, ICloneable
    {
        ErlaubnisRichtung ActualErlaubnisRichtung
        {
            get;
            set;
        }

        ErlaubnisRichtung RequestedErlaubnisRichtung
        {
            get;
            set;
        }

        bool StreckeBesetzt
        {
            get;
            set;
        }

        bool Rangierstr
        {
            get;
            set;
        }
    }
}
