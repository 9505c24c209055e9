/*
 * Automatik = 0 is the default value and Handsteuerung = 1.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public enum BewegungsUeberwachungsType { Automatik, Handsteuerung }
}
