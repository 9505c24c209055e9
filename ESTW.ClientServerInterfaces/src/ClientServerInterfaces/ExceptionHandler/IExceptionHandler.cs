using ESTW.ClientServerInterfaces.TraceFile;

namespace ESTW.ClientServerInterfaces.ExceptionHandler
{
    /// <summary>
    /// Central reporting of missing interfaces and trace output.
    /// </summary>
    public interface IExceptionHandler
    {
		/// <param name="strCallingModule">Name des aufrufenden Moduls</param>
		/// <param name="strMissingInterface">Name des erwarteten Interface</param>
        void InterfaceNotFound(string strCallingModule, string strMissingInterface);

        /// <summary>
        /// The level decides how the text is written to the trace file.
        /// </summary>
        void SendToTraceFile(TraceLevel level, string strString);
    }
}
