namespace ESTW.ClientServerInterfaces.Einmessen
{
    /// <summary>
    /// Combines the identifiers from ISendEinmessenAction with the list of speed steps to measure.
    /// </summary>
    public interface IEinmessenParametrierungLiveAction : ITabfensterAktualisieren, ISendEinmessenAction
    {
        /// <summary>
        /// Read-only from the contract's view; one byte per speed step.
        /// </summary>
        byte[] ZuMessendeFahrstufen { get; }
        //Flag ob im Fehlerfall einmessen weiter gemacht werden soll  
        bool UndoPause { get; set; }
    }
}
