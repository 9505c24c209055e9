/*
 * TfzKontrollfenster = 0 is the default value and TfzFuehrer = 1.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public enum Darstellungsart { TfzKontrollfenster, TfzFuehrer }
}
