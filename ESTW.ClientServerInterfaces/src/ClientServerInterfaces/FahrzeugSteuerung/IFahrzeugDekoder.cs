/*
 * Describes a decoder type by maker, name, id and maximum speed steps, with a change counter, and
 * CV fields set in one call together with a readWrite byte array.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public interface IFahrzeugDekoder : ICloneable
    {
        string Hersteller { get; set; }
        string Name { get; set; }
        void SetAenderungsNr(ulong value);
        void IncAenderungsNr();
        ulong GetAenderungsNr();
        string DekoderId { get; set; }
        int MaxFahrstufen { get; set; }

        CVFeld[] CvFelder { get; }
        byte[] ReadWrite { get; }
        void SetCvFelder(CVFeld[] cvFelder, byte[] readWrite);
    }
}
