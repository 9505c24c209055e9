/*
 * Declares a container that gathers data providers for each kind of element shown on a monitor
 * picture. Each Add method registers one provider of a kind, and a matching array property returns
 * the providers of that kind. A second group of members handles object attributes keyed by a
 * remoting Guid. These members add and update attributes, copy all of them to a given id, read
 * them back, and stop actualization for that id. Callers pass the same Guid across these calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Interfaces.ESTWStellwerk
{
    public interface IMonitorBildContainer
    {
        void AddGleisDataprovider(IGleisDataprovider dataProvider);
        void AddWeichenDataprovider(IWeichenDataprovider dataProvider);
        void AddKreuzungDataprovider(IKreuzungsDataprovider dataProvider);
        void AddPrellbockDataprovider(IPrellbockDataprovider dataProvider);
        void AddTextDataprovider(ITextChangeProvider dataprovider);
        void AddHauptsperrsignalDataprovider(IHauptsperrsignalDataprovider dataprovider);
        void AddSperrsignalDataprovider(ISperrsignalDataprovider dataprovider);
        /// <summary>
        /// Takes the same provider type as AddHauptsperrsignalDataprovider, so the method chosen
        /// decides which list a signal provider joins.
        /// </summary>
        void AddZugstrassenStartDataprovider(IHauptsperrsignalDataprovider dataprovider);
        /// <summary>
        /// Takes the same type as AddSperrsignalDataprovider, so the method chosen decides the
        /// list.
        /// </summary>
        void AddRangierstrassenStartDataprovider(ISperrsignalDataprovider dataprovider);
        void AddErlaubnisfeldDataprovider(IErlaubnisfeldDataprovider dataprovider);
        void AddZnDataprovider(IZnDataProvider dataprovider);
        void AddBahnsteigDataprovider(IBahnsteigChangeProvider dataprovider);
        void AddBahnuebergangDataprovider(IBueDataprovider dataprovider);
        void AddFuemDataprovider(IFuemDataProvider dataProvider);
        void AddZfmDataprovider(IZfmDataProvider dataProvider);
        void AddPictureDataprovider(IPictureChangeProvider dataprovider);
        void AddSignalDataprovider(ISignalDataProvider dataprovider);
        void AddKsSignalDataprovider(IKsSignalDataprovider dataprovider);
        void AddGsDataProvider(IGsDataprovider dataprovider);
        /// <summary>
        /// This is the only Add method that returns something, a value of the provider type it
        /// takes. The contract does not say whether that is the argument itself.
        /// </summary>
        IFahrwegDataProvider AddFahrwegDataprovider(IFahrwegDataProvider dataProvider);

        IGleisDataprovider[] GleisDataprovider { get; }
        IWeichenDataprovider[] WeichenDataprovider { get; }
        IKreuzungsDataprovider[] KreuzungsDataprovider { get; }
        IPrellbockDataprovider[] PrellbockDataprovider { get; }
        ITextChangeProvider[] TextDataprovider { get; }
        /// <summary>
        /// Has the same element type as ZugstrassenStartDataprovider, and its name differs from the
        /// AddHauptsperrsignalDataprovider method that matches it by type.
        /// </summary>
        IHauptsperrsignalDataprovider[] HvHauptsignalDataprovider { get; }
        ISperrsignalDataprovider[] SperrsignalDataprovider { get; }
        IHauptsperrsignalDataprovider[] ZugstrassenStartDataprovider { get; }
        ISperrsignalDataprovider[] RangierstrassenStartDataprovider { get; }
        IErlaubnisfeldDataprovider[] ErlaubnisfeldDataprovider { get; }
        IZnDataProvider[] ZnDataProvider { get; }
        IBahnsteigChangeProvider[] BahnsteigDataprovider { get; }
        IBueDataprovider[] BahnuebergangDataprovider { get; }
        IFuemDataProvider[] FuemDataprovider { get; }
        IZfmDataProvider[] ZfmDataprovider { get; }
        IPictureChangeProvider[] PictureDataprovider { get; }
        ISignalDataProvider[] SignalDataprovider { get; }
        IKsSignalDataprovider[] KsSignalDataprovider { get; }
        IFahrwegDataProvider[] FahrwegDataprovider { get; }
        IGsDataprovider[] GsDataprovider { get; }

        void AddObjektAttribut(IObjektAttribut attribute);
        /// <summary>
        /// Copies every registered attribute to the given remoting id, so GetObjectAttributes can
        /// then read them by that id.
        /// </summary>
        void CopyAllObjectAttributesToRemotingId(Guid remotingId);
        void StopActualization(Guid remotingId);
        void AktualisiereObjektAttribut(IObjektAttribut attribute);
        IObjektAttribut[] GetObjectAttributes(Guid remotingId);
        /// <summary>
        /// Providers added here are read through SchaltmittelDataprovider, whose name omits
        /// "gruppe".
        /// </summary>
        void AddSchaltmittelgruppeDataprovider(ESTW.ClientServerInterfaces.ESTWStellwerk.ISchaltmittelgruppeDataprovider dataprovider);
        ISchaltmittelgruppeDataprovider[] SchaltmittelDataprovider { get; }
        void AddRelaisblockDataprovider(IRelaisblockDataprovider dataprovider);
        IRelaisblockDataprovider[] RelaisblockDataprovider { get; }
    }
}
