/*
 * Describes the configured capabilities and placement of a Ks signal through settable booleans and
 * integer X, Y and Winkel. Every member also appears with the same name and type on
 * IHauptsperrsignalDataprovider, which adds ColoredTextfield, Signaltype and SupportSperrsignal.
 * Since neither extends the other, shared handling has to be written for each.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IKsSignalDataprovider : IDataProvider
    {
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

        bool IsGruppenAusfahrt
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

        bool SupportKennlicht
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
        /// UseBhaCmd and WeichenImFahrwegExist are independent settable flags.
        /// </summary>
        bool UseBhaCmd
        {
            get;
            set;
        }

        bool WeichenImFahrwegExist
        {
            get;
            set;
        }
    }
}
