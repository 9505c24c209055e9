/*
 * Read-write int X/Y position and a Winkel value, layered on IDataProvider.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IZfmDataProvider : IDataProvider
    {
        int XPos { get; set; }
        int YPos { get; set; }
        int Winkel { get; set; }
    }
}
