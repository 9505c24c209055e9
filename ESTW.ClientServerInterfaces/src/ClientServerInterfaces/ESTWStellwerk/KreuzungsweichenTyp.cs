/*
 * Two members, DKW = 0 and EKW = 1; an unset field reads as DKW.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public enum KreuzungsweichenTyp { DKW, EKW }
}
