/*
 * Error text available either as one string or as separate lines.
 */
namespace ESTW.ClientServerInterfaces
{
    public interface ITransactionErrorText
    {
        string ToString();

        string[] GetMultiLineText();
    }
}
