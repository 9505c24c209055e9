/*
 * Holds the DWege and UWege string arrays. They can be replaced whole through the setters or grown
 * one entry at a time through AddDWeg and AddUWeg, alongside a single RegelDWeg string.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IFahrwegDataProvider : IDataProvider, ICloneable
    {
        string[] DWege
        {
            get;
            set;
        }

        string[] UWege
        {
            get;
            set;
        }

        void AddDWeg(string strDWeg);

        void AddUWeg(string strUWeg);

        string RegelDWeg
        {
            get;
            set;
        }
    }
}
