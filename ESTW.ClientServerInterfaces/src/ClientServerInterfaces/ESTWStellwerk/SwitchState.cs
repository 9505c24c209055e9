/*
 * Undefined = 0 is listed last but is the default; the other values are explicit, from 1 to 6.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum SwitchState { Umschalter_Pos1 = 1, Umschalter_Pos2 = 2, Umschalter_Pos3 = 3, Umschalter_Pos4 = 4, Impulsausgabe = 5, AUS = 6, Undefined = 0 }
}
