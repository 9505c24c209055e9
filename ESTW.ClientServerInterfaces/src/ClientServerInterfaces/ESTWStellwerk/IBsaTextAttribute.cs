/*
 * Cloneable object attribute that holds a 64-bit unsigned Value, an Eingabezeile string and three
 * byte fields, BsaIndex, WlkSperre and WlkSperreAnzeigen, each limited to 0–255.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IBsaTextAttribute : IObjektAttribut, ICloneable
    {
        ulong Value
        {
            get;
            set;
        }

        byte BsaIndex
        {
            get;
            set;
        }

        byte WlkSperre
        {
            get;
            set;
        }

        byte WlkSperreAnzeigen
        {
            get;
            set;
        }

        string Eingabezeile
        {
            get;
            set;
        }
    }
}
