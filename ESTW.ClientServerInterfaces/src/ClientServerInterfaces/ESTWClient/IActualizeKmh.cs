/*
 * Callback contract through which one integer km/h value is pushed to the implementer.
 */
namespace ESTW.ClientServerInterfaces.ESTWClient
{
    public interface IActualizeKmh
    {
        void ActualizeKmhValue(int value);
    }
}
