/*
 * Lets a component receive the application path as a string.
 */
namespace ESTW.ClientServerInterfaces
{
    public interface ISetApplicationPath
    {
        void SetApplicationPath(string applicationpath);
    }
}
