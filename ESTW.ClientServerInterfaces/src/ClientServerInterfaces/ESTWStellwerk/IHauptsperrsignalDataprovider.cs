/*
 * Describes the configured capabilities and placement of a Hauptsperrsignal through settable
 * flags, integer position and a SignalType. It holds every IKsSignalDataprovider member with the
 * same name and type, and adds ColoredTextfield, Signaltype and SupportSperrsignal. Neither
 * interface inherits from the other, so code written against one does not accept the other.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IHauptsperrsignalDataprovider : IDataProvider
    {
        bool SupportZl
        {
            get;
            set;
        }

        bool SupportSb
        {
            get;
            set;
        }

        /// <summary>
        /// Each Support and Is flag is an independent bool, and the interface enforces no
        /// combination among them.
        /// </summary>
        bool SupportErsatzsignal
        {
            get;
            set;
        }

        bool SupportVorsichtsignal
        {
            get;
            set;
        }

        bool SupportErsatzsignalBlinkend
        {
            get;
            set;
        }

        bool IsZentralBlocksignal
        {
            get;
            set;
        }

        bool IsSelbstBlocksignal
        {
            get;
            set;
        }

        bool IsZugstrasseZielAllowed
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

        bool IsHauptsperrsignal
        {
            get;
            set;
        }

        bool IsGruppenAusfahrt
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

        bool UseBhaCmd
        {
            get;
            set;
        }

        /// <summary>
        /// Signaltype appears here, on ISignalDataProvider and on ISperrsignalDataprovider, but not
        /// on IKsSignalDataprovider.
        /// </summary>
        SignalType Signaltype
        {
            get;
            set;
        }

        bool WeichenImFahrwegExist
        {
            get;
            set;
        }

        bool SupportSperrsignal
        {
            get;
            set;
        }
    }
}
