/*
 * Kmh = 0 is the default unit and GeschwindigkeitStufe = 1.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
   public  enum GeschwindigkeitEinheit { Kmh, GeschwindigkeitStufe }
}
