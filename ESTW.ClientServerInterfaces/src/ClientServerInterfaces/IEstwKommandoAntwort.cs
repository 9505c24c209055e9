namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// presents the answer to a "set" command from the client to the server.
    /// </summary>
    public interface IEstwKommandoAntwort
    {
        /// <summary>
        /// The return code.
        /// </summary>
        EstwKommandoFehlernr Retcode
        {
            // The RetPar fields only have meaning for the command this code answers. A client
            // should read them only after checking Retcode.
            get;
            set;
        }

        /// <summary>
        /// The first return parameter (if there are any).
        /// </summary>
        string RetPar1
        {
            get; set;
        }

        /// <summary>
        /// The second return parameter (if there are any).
        /// </summary>
        string RetPar2
        {
            get; set;
        }

        /// <summary>
        /// The third return parameter (if there are any).
        /// </summary>
        string RetPar3
        {
            get; set;
        }
    }
}
