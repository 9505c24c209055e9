/*
 * Three modes numbered 0 to 2; an unset field reads as Hand.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public enum GeschwindigkeitsregelungType { Hand, Tempomat, Autopilot }
}
