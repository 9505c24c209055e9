/*
 * Describes a configured Sperrsignal. It holds route-target, group-exit, Mittelweichen, Elok and
 * Zugdeckungssignal flags, ColoredTextfield and Kennlicht support, integer placement, track side
 * and SignalType.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface ISperrsignalDataprovider : IDataProvider
    {
        bool IsZugstrasseZielAllowed
        {
            get;
            set;
        }

        bool IsGruppenAusfahrt
        {
            get;
            set;
        }

        bool IsMittelweichenStart
        {
            get;
            set;
        }

        bool IsElokSchutz
        {
            get;
            set;
        }

        bool IsZugdeckungssignal
        {
            get;
            set;
        }

        bool ColoredTextfield
        {
            get;
            set;
        }

        bool SupportKennlicht
        {
            get;
            set;
        }

        int XPos
        {
            get;
            set;
        }

        int YPos
        {
            get;
            set;
        }

        int Winkel
        {
            get;
            set;
        }

        bool IsLinksVomGleis
        {
            get;
            set;
        }

        /// <summary>
        /// Signaltype and the boolean flags are independent setters, so callers keep them
        /// consistent.
        /// </summary>
        SignalType Signaltype
        {
            get;
            set;
        }
    }
}
