/*
 * Supplies the remoting base for IEstwFrontEnd, where every member is virtual and returns a fixed
 * placeholder until a derived class overrides it. Most lookups return null, and state queries
 * return sentinels such as -1, EstwUnbekannt or "unknown". File-related methods that return text
 * give a notice that the class must be derived, and the vehicle-array queries return empty arrays.
 * InitializeLifetimeService returns null, so a remote instance is not removed when a lease
 * expires.
 */
using System;
using System.Security;
using System.Security.Permissions;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.Einmessen;

namespace ESTW.ClientServerInterfaces
{
    [Serializable] 
    public class EstwFrontEndProxy : MarshalByRefObject, IEstwFrontEnd
    {
        #region IEstwFrontEnd members
        /// <summary>
        /// -1 is the default answer, so a caller can tell a non-overridden proxy from a real reply.
        /// </summary>
        public virtual long LifeCheck()
        {
            return -1;
        }

        /// <summary>
        /// Reports the unknown state instead of null, so callers can switch on the result without a
        /// null check.
        /// </summary>
        public virtual EstwZustand GetEstwState(SecureString admin, Guid estw)
        {
            return EstwZustand.EstwUnbekannt;
        }

        /// <summary>
        /// A non-null placeholder, unlike the other string members, which default to null.
        /// </summary>
        public virtual string GetEstwXmlFilename(SecureString admin, Guid estw)
        {
            return "unknown";
        }

        /// <summary>
        /// Null, not an empty array; callers must check before iterating.
        /// </summary>
        public virtual string[] CheckEstwEnding(bool bNotStop, Guid estw)
        {
            return null;
        }

        /// <summary>
        /// Start, stop and remove return a string and default to null.
        /// </summary>
        public virtual string StopEstw(bool bNotStop, SecureString admin, Guid estw)
        {
            return null;
        }

        public virtual string StartEstw(SecureString admin, Guid estw)
        {
            return null;
        }

        /// <summary>
        /// No-op by default; nothing is restarted unless overridden.
        /// </summary>
        public virtual void RestartLoginServer(SecureString admin)
        {
        }

        public virtual string RemoveEstw(SecureString admin, Guid estw)
        {
            return null;
        }

        /// <summary>
        /// A null answer means no command result; callers must handle it before reading the
        /// response.
        /// </summary>
        public virtual IEstwKommandoAntwort ProcessCmd(Guid remotingId, Guid eStw, string strCmd, string strEstwName)
        {
            return null;
        }

        /// <summary>
        /// Returns a readable notice instead of null, so a client calling the base directly sees
        /// why nothing happened.
        /// </summary>
        public virtual string LoadAndExchangeEstwFromFile(string strPathName, SecureString admin)
        {
            return "ESTWFrontEndProxy must be derived.";
        }

        /// <summary>
        /// A one-element array holding the notice, so a caller that lists the result shows the
        /// message in place of file names.
        /// </summary>
        public virtual string[] ListEstwFiles(SecureString admin)
        {
            return new string[] { "ESTWFrontEndProxy must be derived." };
        }

        /// <summary>
        /// Null bytes by default; callers must not take the length without a check.
        /// </summary>
        public virtual byte[] ReceiveEstwFromFile(string strPathName, SecureString admin)
        {
            return null;
        }

        /// <summary>
        /// False reports that no snapshot was taken.
        /// </summary>
        public virtual bool SnapshotTracefile(Guid remotingId)
        {
            return false;
        }

        /// <summary>
        /// The offset is ignored here; the default returns null for any offset.
        /// </summary>
        public virtual byte[] ReceiveTracefileBytes(int offset, Guid remotingId)
        {
            return null;
        }

        /// <summary>
        /// Upload defaults return null and store nothing.
        /// </summary>
        public virtual string SendEstwFileBytes(byte[] bytes, int offset, Guid remotingId)
        {
            return null;
        }

        public virtual string SendEstwFile(string strPathName, Guid userId, Guid remotingId)
        {
            return null;
        }

        /// <summary>
        /// All GetAll...Dataprovider members below share this pattern: they are keyed by
        /// remotingId, eStw, monitor view command and MonitorBildType, and return null until
        /// overridden. This one alone also takes a nickname.
        /// </summary>
        public virtual IClientServerDataproviderMessage GetAllGleisDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, string nickname)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllWeichenDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllKreuzungDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllGsDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllPrellbockDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllTextDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllHvHauptsignalDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllSperrsignalDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllZugstrassenStartDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllRangierstrassenStartDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllSchaltmittelDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllRelaisblockDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllErlaubnisDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllZnDataProvider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllBahnsteigDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllBahnuebergangDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllFuemDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllZfmDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        /// <summary>
        /// Like the other providers but with a start offset, which the default ignores.
        /// </summary>
        public virtual IClientServerDataproviderMessage GetAllPictureDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, int iStartOffset)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllSignalDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        public virtual IClientServerDataproviderMessage GetAllKsSignalDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
            return null;
        }

        /// <summary>
        /// Takes the same start offset as the picture provider and also returns null.
        /// </summary>
        public virtual IClientServerDataproviderMessage GetAllFahrwegDataprovider(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, int iStartOffset)
        {
            return null;
        }

        /// <summary>
        /// Null means no connection data is available from the base class.
        /// </summary>
        public virtual IClientServerDataproviderMessage GetServerConnection()
        {
            return null;
        }

        /// <summary>
        /// Takes a list of ESTW guids and a request counter besides the single eStw; the default
        /// ignores all of them and returns null.
        /// </summary>
        public virtual ESTW.ClientServerInterfaces.ESTWStellwerk.ObjectAttributes GetObjectAttributes(Guid remotingId, Guid eStw, System.Collections.Generic.List<Guid> eStws, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, long requestCounter)
        {
            return null;
        }

        /// <summary>
        /// Null, not an empty array, is the default selection.
        /// </summary>
        public virtual ESTW.ClientServerInterfaces.ESTWStellwerk.IFahrwegSelectionAttribute[] GetFahrwegSelection(Guid remotingId, Guid eStw, System.Collections.Generic.List<Guid> eStws, string strCmdLine)
        {
            return null;
        }

        /// <summary>
        /// Line sync, attribute copy, stop and exit default to no-ops, so calling them on the base
        /// changes nothing.
        /// </summary>
        public virtual void SyncEingabezeile(Guid remotingId, Guid eStw, System.Collections.Generic.List<Guid> eStws, string strCmdLine)
        {
        }

        public virtual void CopyAllObjectAttributesToRemotingId(Guid remotingId, Guid eStw, System.Collections.Generic.List<Guid> eStws, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
        }

        public virtual void StopActualization(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType)
        {
        }

        public virtual void ExitView(Guid eStw, string nickname, MonitorBildType eStwMonitorBildType)
        {   
        }

        /// <summary>
        /// lastLineNr is ignored; the default returns null whatever line number is passed.
        /// </summary>
        public virtual ESTW.ClientServerInterfaces.ESTWStellwerk.KaText[] GetKaTexts(Guid remotingId, Guid eStw, string strEstwMonitorViewStellbefehl, MonitorBildType eStwMonitorBildType, int lastLineNr)
        {
            return null;
        }
        #endregion

        #region MarshalByRefObject overrides
        /// <summary>
        /// The LinkDemand requires the immediate caller to hold the Infrastructure security
        /// permission under code access security.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion
        #region FahrzeugSteuerung members
        /// <summary>
        /// Vehicle-control members default to null for single objects and strings and false for the
        /// update.
        /// </summary>
        public virtual IZugdaten GetZugdaten(string zugnummerId)
        {
            return null;
        }

        /// <summary>
        /// An empty array rather than null, so callers may iterate the result directly.
        /// </summary>
        public virtual ITriebfahrzeug[] GetTfzdaten(string[] tfzIds)
        {
            return new ITriebfahrzeug[0];
        }

        /// <summary>
        /// Same empty-array default as the Tfz lookup, whatever ids are passed.
        /// </summary>
        public virtual IWagen[] GetWagendaten(string[] wagenIds)
        {
            return new IWagen[0];
        }

        public virtual string GetZugNr(string zugNrId)
        {
            return null;
        }

        /// <summary>
        /// Null parameter reply by default, whatever sndParameter holds.
        /// </summary>
        public virtual IRcvDynParameter DynamischerParameterTransfer(ISndDynParameter sndParameter)
        {
            return null;
        }

        /// <summary>
        /// False signals the vehicle was not updated.
        /// </summary>
        public virtual bool UpdateFahrzeug(IFahrzeug fahrzeug)
        {
            return false;
        }

        /// <summary>
        /// No calculated data by default.
        /// </summary>
        public virtual CalculatedZugdaten GetCalculatedZugdaten(string zugnummerId)
        {
            return null;
        }

        public virtual string RemoveFahrzeug(string zugId, string fahrzeugId)
        {
            return null;
        }

        /// <summary>
        /// The id, direction and count arguments are ignored; null is returned.
        /// </summary>
        public virtual string AddFahrzeuge(string zugId, string[] fahrzeugIds, FahrzeugRichtungType[] richtungsInfos, int fahrzeugHinzufuegen)
        {
            return null;
        }

        /// <summary>
        /// Transfer from TfzParameterPflege to EParaServer. For remotingInterface.
        /// </summary>
        public virtual IEinmessenActionResults EinmessenParameterTransfer(ISendEinmessenAction einmessenAction)
        {
            // Null result by default; a derived class supplies the transfer.
            return null;
        }
        #endregion
    }
}
