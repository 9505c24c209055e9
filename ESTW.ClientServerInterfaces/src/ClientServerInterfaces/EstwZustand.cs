/*
 * ESTW states from EstwUnbekannt (0) up to EstwExtReferenceError (5).
 */
namespace ESTW.ClientServerInterfaces
{
	public enum EstwZustand
	{
		EstwUnbekannt = 0,
		EstwStopped = 1,
		EstwStarting = 2,
		EstwStopping = 3,
		EstwRunning = 4,
		EstwExtReferenceError = 5,
	}
}
