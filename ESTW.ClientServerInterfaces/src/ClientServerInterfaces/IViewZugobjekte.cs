/*
 * A view that exposes its train objects view model.
 */
namespace ESTW.ClientServerInterfaces
{
    public interface IViewZugobjekte
    {
        IZugobjekteViewModel ViewModel { get; }
    }
}
