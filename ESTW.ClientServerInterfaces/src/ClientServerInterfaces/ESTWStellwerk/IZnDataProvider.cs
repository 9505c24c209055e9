/*
 * Holds the same int X/Y position and Winkel as IZfmDataProvider, plus two flags, IsEstwSimulation
 * and IsAnbietefeld.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
  public  interface IZnDataProvider : IDataProvider
    {
        int XPos { get; set; }
        int YPos { get; set; }
        int Winkel { get; set; }
        bool IsEstwSimulation { get; set; }
        bool IsAnbietefeld { get; set; }
    }
}
