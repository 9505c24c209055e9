/*
 * Grid spacing and vertical grid offset as integers, held separately for the Lupe view and the
 * Berue view.
 */
namespace ESTW.ClientServerInterfaces.ESTWClient
{
    public interface IMonitorbildSettings
    {
        int GridDistanceLupe { get; set; }
        int GridDistanceBerue { get; set; }
        int GridVerticalOffsetLupe { get; set; }
        int GridVerticalOffsetBerue { get; set; }

    }
}
