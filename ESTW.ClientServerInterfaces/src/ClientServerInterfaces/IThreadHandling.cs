/*
 * Lifecycle contract for a worker thread: Start, ProcessEvent, Join and Stop.
 */
namespace ESTW.ClientServerInterfaces
{
    public interface IThreadHandling
    {

        void Start();

        void ProcessEvent();

        void Join();

        void Stop();
    }
}
