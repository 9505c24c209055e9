/*
 * Two read-write string ids, ZugnummerId and TfzId, shared by the Einmessen interfaces.
 */
namespace ESTW.ClientServerInterfaces.Einmessen
{
    public interface ISendEinmessenAction
    {
        string ZugnummerId { get; set; }
        string TfzId { get; set; }
    }
}
