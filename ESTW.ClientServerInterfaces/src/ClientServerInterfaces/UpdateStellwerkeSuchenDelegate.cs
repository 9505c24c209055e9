/*
 * Callback delivering signal box names as strings plus a server error flag.
 */
namespace ESTW.ClientServerInterfaces
{
    public delegate void UpdateStellwerkeSuchenDelegate(string[] result, bool serverError);
}
