/*
 * Handler signature taking a sender and FahrzeugSelectionEventArgs, returning nothing.
 */
namespace ESTW.ClientServerInterfaces
{
	public delegate void FahrzeugSelectionChangedEventHandler(object sender, FahrzeugSelectionEventArgs e);
}
