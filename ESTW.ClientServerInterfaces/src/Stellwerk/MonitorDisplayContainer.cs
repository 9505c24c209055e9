/*
 * Collects display data providers, keeps the latest value of every object attribute keyed by Id,
 * and passes attribute changes to at most six clients. Each client holds a slot made of a remoting
 * Guid and its own queue. A client gets a slot the first time GetObjectAttributes or
 * CopyAllObjectAttributesToRemotingId sees its Guid; GetNextUnusedQueue binds it, and the queue is
 * filled with clones of all stored attributes. An attribute must be added with AddObjektAttribut
 * before AktualisiereObjektAttribut may change it. Each change is cloned into every bound queue,
 * and clients drain their queue at most seven entries per call.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.TraceFile;
using ESTW.Interfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
	/// <summary>
	/// Class simulates the short term memory for the monitor display.
	/// </summary>
	public sealed class MonitorDisplayContainer : IMonitorBildContainer
	{
		#region private types

		/// <summary>
		/// May be null; every trace call below checks for null first, so the container also works
		/// without tracing.
		/// </summary>
		private readonly ITraceFile m_ifcTraceFile;

		/// <summary>
		/// this is the number of messages above the number of known attributes that can be stored in a queue
		/// before the queue of this client is refilled completely
		/// </summary>
		private const int CLIENT_IDLE_SIZE = 4999;

		/// <summary>
		/// this is the number for maximal messages that will be send per request from client
		/// </summary>
		private const int MAX_TRANSFER_COUNT = 7;

		/// <summary>
		/// A slot is free while its Guid is Guid.Empty. Slot n always pairs with
		/// m_ObjectAttributesn, and GetNextUnusedQueue, StopActualization,
		/// AktualisiereObjektAttribut and GetObjectAttributes all rely on that pairing.
		/// </summary>
		private Guid m_remotingId1 = Guid.Empty;
		private Guid m_remotingId2 = Guid.Empty;
		private Guid m_remotingId3 = Guid.Empty;
		private Guid m_remotingId4 = Guid.Empty;
		private Guid m_remotingId5 = Guid.Empty;
		private Guid m_remotingId6 = Guid.Empty;

		/// <summary>
		/// queue for changed attributes for each monitor client (=> 6)
		/// </summary>
		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes1 =
			new ConcurrentQueue<IObjektAttribut>();

		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes2 =
			new ConcurrentQueue<IObjektAttribut>();

		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes3 =
			new ConcurrentQueue<IObjektAttribut>();

		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes4 =
			new ConcurrentQueue<IObjektAttribut>();

		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes5 =
			new ConcurrentQueue<IObjektAttribut>();

		private readonly ConcurrentQueue<IObjektAttribut> m_ObjectAttributes6 =
			new ConcurrentQueue<IObjektAttribut>();

		/// <summary>
		/// Each Add method below appends to its own list, and the matching property returns the
		/// list contents as an array. No duplicate or null check is made, except for the Fahrweg
		/// list.
		/// </summary>
		private readonly ConcurrentList<IGleisDataprovider> m_ifcGleisDataprovider = new ConcurrentList<IGleisDataprovider>();

		private readonly ConcurrentList<IWeichenDataprovider> m_ifcWeichenDataprovider =
			new ConcurrentList<IWeichenDataprovider>();

		private readonly ConcurrentList<IKreuzungsDataprovider> m_ifcKreuzungsDataprovider =
			new ConcurrentList<IKreuzungsDataprovider>();

		private readonly ConcurrentList<IPrellbockDataprovider> m_ifcPrellbockDataprovider =
			new ConcurrentList<IPrellbockDataprovider>();

		private readonly ConcurrentList<ITextChangeProvider> m_ifcTextDataprovider =
			new ConcurrentList<ITextChangeProvider>();

		private readonly ConcurrentList<IHauptsperrsignalDataprovider> m_ifcHauptsperrsignalDataprovider =
			new ConcurrentList<IHauptsperrsignalDataprovider>();

		private readonly ConcurrentList<ISperrsignalDataprovider> m_ifcSperrsignalDataprovider =
			new ConcurrentList<ISperrsignalDataprovider>();

		/// <summary>
		/// Uses the same provider interface as the Hauptsperrsignal list but is a separate list, so
		/// a provider appears here only if AddZugstrassenStartDataprovider was called for it.
		/// </summary>
		private readonly ConcurrentList<IHauptsperrsignalDataprovider> m_ifcZugstrassenStartDataprovider =
			new ConcurrentList<IHauptsperrsignalDataprovider>();

		/// <summary>
		/// Like the Zugstrassen list, this shares its interface with the Sperrsignal list but is
		/// filled only by AddRangierstrassenStartDataprovider.
		/// </summary>
		private readonly ConcurrentList<ISperrsignalDataprovider> m_ifcRangierstrassenStartDataprovider =
			new ConcurrentList<ISperrsignalDataprovider>();

		private readonly ConcurrentList<IErlaubnisfeldDataprovider> m_ifcErlaubnisfeldDataprovider =
			new ConcurrentList<IErlaubnisfeldDataprovider>();

		private readonly ConcurrentList<IZnDataProvider> m_ifcZnDataProvider = new ConcurrentList<IZnDataProvider>();

		private readonly ConcurrentList<IBahnsteigChangeProvider> m_ifcBahnsteigDataprovider =
			new ConcurrentList<IBahnsteigChangeProvider>();

		private readonly ConcurrentList<IFuemDataProvider> m_ifcFuemDataProvider =
			new ConcurrentList<IFuemDataProvider>();

		private readonly ConcurrentList<IBueDataprovider> m_ifcBahnuebergangDataprovider =
			new ConcurrentList<IBueDataprovider>();

		private readonly ConcurrentList<IZfmDataProvider> m_ifcZfmDataProvider =
			new ConcurrentList<IZfmDataProvider>();

		private readonly ConcurrentList<IPictureChangeProvider>
			m_ifcPictureDataProvider =
				new ConcurrentList<IPictureChangeProvider>();


		private readonly ConcurrentList<ISignalDataProvider> m_ifcSignalDataprovider =
			new ConcurrentList<ISignalDataProvider>();

		private readonly ConcurrentList<ISchaltmittelgruppeDataprovider> m_ifcSchaltmittelDataprovider =
			new ConcurrentList<ISchaltmittelgruppeDataprovider>();

		private readonly ConcurrentList<IRelaisblockDataprovider> m_ifcRelaisblockDataprovider =
			new ConcurrentList<IRelaisblockDataprovider>();

		private readonly ConcurrentList<IKsSignalDataprovider> m_ifcKsSignalDataprovider =
			new ConcurrentList<IKsSignalDataprovider>();

		/// <summary>
		/// Unlike the other lists, holds at most one provider per Stellbefehl as long as all
		/// additions go through AddFahrwegDataprovider.
		/// </summary>
		private readonly ConcurrentList<IFahrwegDataProvider> m_ifcFahrwegDataProvider =
			new ConcurrentList<IFahrwegDataProvider>();

		private readonly ConcurrentList<IGsDataprovider> m_ifcGsDataProvider =
			new ConcurrentList<IGsDataprovider>();

		/// <summary>
		/// Holds the latest attribute per Id. It is the source for full refills of a client queue,
		/// and its count sets the reset threshold in AktualisiereObjektAttribut.
		/// </summary>
		private readonly ConcurrentDictionary<string, IObjektAttribut> m_htObjectAttributes =
			new ConcurrentDictionary<string, IObjektAttribut>();

		#endregion


		#region object lifecycle

		/// <summary>
		/// The trace file is the only constructor input; all lists, queues and the attribute map
		/// start empty and all six slots start free.
		/// </summary>
		public MonitorDisplayContainer(ITraceFile ifcTraceFile)
		{
			m_ifcTraceFile = ifcTraceFile;
		}
		#endregion

		#region IMonitorBildContainer

		#region DataProvider methods

		/// <summary>
		/// The Add methods in this region do not check for null or for a provider that is already
		/// listed.
		/// </summary>
		public void AddGleisDataprovider(IGleisDataprovider dataProvider)
		{
			m_ifcGleisDataprovider.Add(dataProvider);
		}

		public void AddWeichenDataprovider(IWeichenDataprovider dataProvider)
		{
			m_ifcWeichenDataprovider.Add(dataProvider);
		}

		public void AddKreuzungDataprovider(IKreuzungsDataprovider dataProvider)
		{
			m_ifcKreuzungsDataprovider.Add(dataProvider);
		}

		public void AddPrellbockDataprovider(IPrellbockDataprovider dataProvider)
		{
			m_ifcPrellbockDataprovider.Add(dataProvider);
		}

		public void AddTextDataprovider(ITextChangeProvider dataprovider)
		{
			m_ifcTextDataprovider.Add(dataprovider);
		}

		public void AddHauptsperrsignalDataprovider(IHauptsperrsignalDataprovider dataprovider)
		{
			m_ifcHauptsperrsignalDataprovider.Add(dataprovider);
		}

		public void AddSperrsignalDataprovider(ISperrsignalDataprovider dataprovider)
		{
			m_ifcSperrsignalDataprovider.Add(dataprovider);
		}

		public void AddZugstrassenStartDataprovider(IHauptsperrsignalDataprovider dataprovider)
		{
			m_ifcZugstrassenStartDataprovider.Add(dataprovider);
		}

		public void AddRangierstrassenStartDataprovider(ISperrsignalDataprovider dataprovider)
		{
			m_ifcRangierstrassenStartDataprovider.Add(dataprovider);
		}

		public void AddErlaubnisfeldDataprovider(IErlaubnisfeldDataprovider dataprovider)
		{
			m_ifcErlaubnisfeldDataprovider.Add(dataprovider);
		}

		public void AddZnDataprovider(IZnDataProvider dataprovider)
		{
			m_ifcZnDataProvider.Add(dataprovider);
		}

		public void AddBahnsteigDataprovider(IBahnsteigChangeProvider dataprovider)
		{
			m_ifcBahnsteigDataprovider.Add(dataprovider);
		}

		public void AddBahnuebergangDataprovider(IBueDataprovider dataprovider)
		{
			m_ifcBahnuebergangDataprovider.Add(dataprovider);
		}

		public void AddFuemDataprovider(IFuemDataProvider dataProvider)
		{
			m_ifcFuemDataProvider.Add(dataProvider);
		}

		public void AddZfmDataprovider(IZfmDataProvider dataProvider)
		{
			m_ifcZfmDataProvider.Add(dataProvider);
		}


		public void AddPictureDataprovider(IPictureChangeProvider dataprovider)
		{
			m_ifcPictureDataProvider.Add(dataprovider);
		}

		public void AddSignalDataprovider(ISignalDataProvider dataprovider)
		{
			m_ifcSignalDataprovider.Add(dataprovider);
		}

		public void AddKsSignalDataprovider(IKsSignalDataprovider dataprovider)
		{
			m_ifcKsSignalDataprovider.Add(dataprovider);
		}

		/// <summary>
		/// Looks for a listed provider whose Stellbefehl equals the new one under ==. If one is
		/// found, the new provider's DWege and UWege entries are handed to it through AddDWeg and
		/// AddUWeg, and the listed provider is returned; the new object is not stored. Otherwise
		/// the new provider is appended and returned. Callers should keep the returned instance,
		/// because it may differ from the argument.
		/// </summary>
		public IFahrwegDataProvider AddFahrwegDataprovider(IFahrwegDataProvider dataProvider)
		{
			// The count is read once before the loop, so a provider appended concurrently is not
			// searched.
			int iCount = m_ifcFahrwegDataProvider.Count;
			int knownIndex = -1;

			for (int i = 0; i < iCount; i++)
			{
				var provider = m_ifcFahrwegDataProvider[i];
				if (provider.Stellbefehl == dataProvider.Stellbefehl)
				{
					knownIndex = i;
					break;
				}
			}

			if (knownIndex >= 0)
			{
				// New provider request is an update of a known Fahrweg dataprovider, so update
				var prov = m_ifcFahrwegDataProvider[knownIndex];

				// A null or empty DWege array adds nothing, so an update that carries only UWege
				// leaves the known DWege unchanged.
				if (dataProvider.DWege != null && dataProvider.DWege.Length != 0)
				{
					for (int i = dataProvider.DWege.Length, j = 0; j < i; j++)
					{
						prov.AddDWeg(dataProvider.DWege[j]);
					}
				}

				if (dataProvider.UWege != null && dataProvider.UWege.Length != 0)
				{
					for (int i = dataProvider.UWege.Length, j = 0; j < i; j++)
					{
						prov.AddUWeg(dataProvider.UWege[j]);
					}
				}

				return prov;
			}
			// We don't know this Fahrweg dataprovider yet
			m_ifcFahrwegDataProvider.Add(dataProvider);
			return dataProvider;
		}

		public void AddGsDataProvider(IGsDataprovider dataprovider)
		{
			m_ifcGsDataProvider.Add(dataprovider);
		}

		/// <summary>
		/// Each property returns the list contents as an array, so callers iterate over an array
		/// rather than the live list.
		/// </summary>
		public IGleisDataprovider[] GleisDataprovider
		{
			get { return m_ifcGleisDataprovider.ToArray(); }
		}

		public IWeichenDataprovider[] WeichenDataprovider
		{
			get { return m_ifcWeichenDataprovider.ToArray(); }
		}

		public IKreuzungsDataprovider[] KreuzungsDataprovider
		{
			get { return m_ifcKreuzungsDataprovider.ToArray(); }
		}

		public IPrellbockDataprovider[] PrellbockDataprovider
		{
			get { return m_ifcPrellbockDataprovider.ToArray(); }
		}

		public ITextChangeProvider[] TextDataprovider
		{
			get { return m_ifcTextDataprovider.ToArray(); }
		}

		public IHauptsperrsignalDataprovider[] HvHauptsignalDataprovider
		{
			get { return m_ifcHauptsperrsignalDataprovider.ToArray(); }
		}

		public ISperrsignalDataprovider[] SperrsignalDataprovider
		{
			get { return m_ifcSperrsignalDataprovider.ToArray(); }
		}

		public IHauptsperrsignalDataprovider[] ZugstrassenStartDataprovider
		{
			get { return m_ifcZugstrassenStartDataprovider.ToArray(); }
		}

		public ISperrsignalDataprovider[] RangierstrassenStartDataprovider
		{
			get { return m_ifcRangierstrassenStartDataprovider.ToArray(); }
		}

		public IErlaubnisfeldDataprovider[] ErlaubnisfeldDataprovider
		{
			get { return m_ifcErlaubnisfeldDataprovider.ToArray(); }
		}

		public IZnDataProvider[] ZnDataProvider
		{
			get { return m_ifcZnDataProvider.ToArray(); }
		}

		public IBahnsteigChangeProvider[] BahnsteigDataprovider
		{
			get { return m_ifcBahnsteigDataprovider.ToArray(); }
		}

		public IBueDataprovider[] BahnuebergangDataprovider
		{
			get { return m_ifcBahnuebergangDataprovider.ToArray(); }
		}

		public IFuemDataProvider[] FuemDataprovider
		{
			get { return m_ifcFuemDataProvider.ToArray(); }
		}

		public IZfmDataProvider[] ZfmDataprovider
		{
			get { return m_ifcZfmDataProvider.ToArray(); }
		}

		public IPictureChangeProvider[] PictureDataprovider
		{
			get { return m_ifcPictureDataProvider.ToArray(); }
		}

		public ISignalDataProvider[] SignalDataprovider
		{
			get { return m_ifcSignalDataprovider.ToArray(); }
		}

		public IKsSignalDataprovider[] KsSignalDataprovider
		{
			get { return m_ifcKsSignalDataprovider.ToArray(); }
		}

		public IFahrwegDataProvider[] FahrwegDataprovider
		{
			get { return m_ifcFahrwegDataProvider.ToArray(); }
		}

		public IGsDataprovider[] GsDataprovider => m_ifcGsDataProvider.ToArray();

		#endregion

		#region ObjektAttribute methods

		/// <summary>
		/// Registers or replaces the stored value for attribute.Id. It does not touch any client
		/// queue, so clients see the value only through a later full copy or through
		/// AktualisiereObjektAttribut.
		/// </summary>
		public void AddObjektAttribut(IObjektAttribut attribute)
		{
			if (null == attribute)
			{
				throw new ArgumentNullException("attribute", "must be not null");
			}

			// The Id is the dictionary key, and a null key cannot be stored, so it is rejected
			// here with a clearer message.
			if (null == attribute.Id)
			{
				throw new ArgumentException("attribute.ID must be initialized", "attribute");
			}

			// Both branches leave the given attribute stored under its Id: a new Id is inserted, a
			// known one is overwritten.
			if (!m_htObjectAttributes.ContainsKey(attribute.Id))
			{
				m_htObjectAttributes.TryAdd(attribute.Id, attribute);
			}
			else
			{
				m_htObjectAttributes[attribute.Id] = attribute;
			}
		}

		/// <summary>
		/// Binds the Guid to a slot through GetNextUnusedQueue and enqueues a clone of every stored
		/// attribute. If the Guid already holds a slot, that queue is reused without clearing, so
		/// the full copy lands behind any entries still waiting there.
		/// </summary>
		public void CopyAllObjectAttributesToRemotingId(Guid remotingId)
		{
			ConcurrentQueue<IObjektAttribut> queue = GetNextUnusedQueue(remotingId);
			if (null != queue)
			{
				System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
					m_htObjectAttributes.GetEnumerator();
				while (i.MoveNext())
				{
					var entry = i.Current;
					IObjektAttribut attribute = entry.Value;
					// Clones keep each queued entry apart from the stored attribute and from other
					// clients' entries.
					queue.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}
			else
			{
				if (null != m_ifcTraceFile)
				{
					m_ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder,
					                           TraceLevel.Warning,
					                           DateTime.Now,
					                           "MonitorDisplayContainer",
					                           "In der Methode CopyAllObjectAttributesToRemotingId() ist keine Queue verfügbar!");
				}
			}
		}

		/// <summary>
		/// Drains the queue of the slot holding this Guid and marks the slot free, so
		/// GetNextUnusedQueue can hand it out again. An unknown Guid matches no slot and nothing
		/// changes.
		/// </summary>
		public void StopActualization(Guid remotingId)
		{
			if (m_remotingId1.Equals(remotingId))
			{
				// The queue is emptied by dequeuing in a loop until IsEmpty is true.
				while (!m_ObjectAttributes1.IsEmpty)
				{
					m_ObjectAttributes1.TryDequeue(out _);
				}
				m_remotingId1 = Guid.Empty;
			}
			else if (m_remotingId2.Equals(remotingId))
			{
				while (!m_ObjectAttributes2.IsEmpty)
				{
					m_ObjectAttributes2.TryDequeue(out _);
				}
				m_remotingId2 = Guid.Empty;
			}
			else if (m_remotingId3.Equals(remotingId))
			{
				while (!m_ObjectAttributes3.IsEmpty)
				{
					m_ObjectAttributes3.TryDequeue(out _);
				}
				m_remotingId3 = Guid.Empty;
			}
			else if (m_remotingId4.Equals(remotingId))
			{
				while (!m_ObjectAttributes4.IsEmpty)
				{
					m_ObjectAttributes4.TryDequeue(out _);
				}
				m_remotingId4 = Guid.Empty;
			}
			else if (m_remotingId5.Equals(remotingId))
			{
				while (!m_ObjectAttributes5.IsEmpty)
				{
					m_ObjectAttributes5.TryDequeue(out _);
				}
				m_remotingId5 = Guid.Empty;
			}
			else if (m_remotingId6.Equals(remotingId))
			{
				while (!m_ObjectAttributes6.IsEmpty)
				{
					m_ObjectAttributes6.TryDequeue(out _);
				}
				m_remotingId6 = Guid.Empty;
			}
		}

		/// <summary>
		/// methods copies attribute into all registered queues
		/// </summary>
		/// <param name="attribute">changed attribute</param>
		public void AktualisiereObjektAttribut(IObjektAttribut attribute)
		{
			if (null == attribute)
			{
				return;
			}
			// TryGetValue leaves oldAttribute null for an unknown Id, which leads to the exception
			// below. A null Id makes ConcurrentDictionary throw ArgumentNullException before that.
			m_htObjectAttributes.TryGetValue(attribute.Id, out IObjektAttribut oldAttribute);
			if (null == oldAttribute)
			{
				throw new NotImplementedException("attribute must be registered first by AddObjektAttribut() method");
			}
			// The map is updated before the queues are fed, so a full refill below already
			// contains the new value.
			m_htObjectAttributes[attribute.Id] = attribute;

			// The same steps are repeated for all six slots, and a free slot (Guid.Empty) is
			// skipped. A queue that has reached CLIENT_IDLE_SIZE plus the number of stored
			// attributes is traced, emptied and refilled with one clone per stored attribute.
			// Example: 100 attributes and 5099 waiting entries lead to a reset that leaves 100
			// entries. Otherwise only a clone of the changed attribute is appended.
			if (!m_remotingId1.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes1.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId1 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					// Entries still waiting are dropped because the full copy that follows
					// supersedes them.
					while (!m_ObjectAttributes1.IsEmpty)
					{
						m_ObjectAttributes1.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes1.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					// Normal path: the client receives just this change, cloned so its queue entry
					// is its own.
					m_ObjectAttributes1.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}

			if (!m_remotingId2.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes2.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId2 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					while (!m_ObjectAttributes2.IsEmpty)
					{
						m_ObjectAttributes2.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes2.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					m_ObjectAttributes2.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}

			if (!m_remotingId3.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes3.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Monitorbilder,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId3 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					while (!m_ObjectAttributes3.IsEmpty)
					{
						m_ObjectAttributes3.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes3.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					m_ObjectAttributes3.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}

			if (!m_remotingId4.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes4.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Immer,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId4 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					while (!m_ObjectAttributes4.IsEmpty)
					{
						m_ObjectAttributes4.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes4.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					m_ObjectAttributes4.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}

			if (!m_remotingId5.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes5.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Immer,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId5 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					while (!m_ObjectAttributes5.IsEmpty)
					{
						m_ObjectAttributes5.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes5.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					m_ObjectAttributes5.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}

			if (!m_remotingId6.Equals(Guid.Empty))
			{
				if (m_ObjectAttributes6.Count >= (CLIENT_IDLE_SIZE + m_htObjectAttributes.Count))
				{
					if (null != m_ifcTraceFile)
					{
						m_ifcTraceFile.TraceToFile(TraceKategorie.Immer,
						                           TraceLevel.Warning,
						                           DateTime.Now,
						                           "MonitorDisplayContainer",
						                           "Client mit RemotingID: " + m_remotingId6 +
						                           " hat eine zu niedrige Übertragungsrate ==> Restart der Bildaktualisierung.");
					}

					while (!m_ObjectAttributes6.IsEmpty)
					{
						m_ObjectAttributes6.TryDequeue(out _);
					}

					System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, IObjektAttribut>> i =
						m_htObjectAttributes.GetEnumerator();
					while (i.MoveNext())
					{
						var entry = i.Current;
						IObjektAttribut storedAttribute = entry.Value;
						m_ObjectAttributes6.Enqueue(storedAttribute.Clone() as IObjektAttribut);
					}
				}
				else
				{
					m_ObjectAttributes6.Enqueue(attribute.Clone() as IObjektAttribut);
				}
			}
		}


		/// <summary>
		/// method returns next attributes from queue (at most MAX_TRANSFER_COUNT)
		/// </summary>
		/// <param name="remotingId"></param>
		/// <returns>array of attributes (if queue is empty => lenght=0)</returns>
		public IObjektAttribut[] GetObjectAttributes(Guid remotingId)
		{
			// An empty array is the default result. This covers an unknown Guid, an empty queue
			// and the first call from a new client.
			IObjektAttribut[] arrAttributes = new IObjektAttribut[0];
			if (m_remotingId1.Equals(remotingId))
			{
				// Takes min(MAX_TRANSFER_COUNT, Count) entries from the matched queue. Example: 3
				// queued gives an array of 3; 12 queued gives 7 and leaves 5.
				if (m_ObjectAttributes1.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes1.Count < i)
					{
						i = m_ObjectAttributes1.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes1.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else if (m_remotingId2.Equals(remotingId))
			{
				if (m_ObjectAttributes2.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes2.Count < i)
					{
						i = m_ObjectAttributes2.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes2.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else if (m_remotingId3.Equals(remotingId))
			{
				if (m_ObjectAttributes3.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes3.Count < i)
					{
						i = m_ObjectAttributes3.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes3.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else if (m_remotingId4.Equals(remotingId))
			{
				if (m_ObjectAttributes4.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes4.Count < i)
					{
						i = m_ObjectAttributes4.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes4.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else if (m_remotingId5.Equals(remotingId))
			{
				if (m_ObjectAttributes5.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes5.Count < i)
					{
						i = m_ObjectAttributes5.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes5.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else if (m_remotingId6.Equals(remotingId))
			{
				if (m_ObjectAttributes6.Count > 0)
				{
					int i = MAX_TRANSFER_COUNT;
					if (m_ObjectAttributes6.Count < i)
					{
						i = m_ObjectAttributes6.Count;
					}
					arrAttributes = new IObjektAttribut[i];
					for (int j = 0; j < i; j++)
					{
						m_ObjectAttributes6.TryDequeue(out arrAttributes[j]);
					}
				}
			}
			else
			{
				//reinitialisiere den Monitor
				CopyAllObjectAttributesToRemotingId(remotingId);
			}
			return arrAttributes;
		}

		#endregion


		#region Contests

		/// <summary>
		/// Schaltmittelgruppe and Relaisblock providers follow the same append-and-array pattern as
		/// the providers above.
		/// </summary>
		public void AddSchaltmittelgruppeDataprovider(ISchaltmittelgruppeDataprovider dataprovider)
		{
			m_ifcSchaltmittelDataprovider.Add(dataprovider);
		}

		public ISchaltmittelgruppeDataprovider[] SchaltmittelDataprovider
		{
			get { return m_ifcSchaltmittelDataprovider.ToArray(); }
		}

		public void AddRelaisblockDataprovider(IRelaisblockDataprovider dataprovider)
		{
			m_ifcRelaisblockDataprovider.Add(dataprovider);
		}

		public IRelaisblockDataprovider[] RelaisblockDataprovider
		{
			get { return m_ifcRelaisblockDataprovider.ToArray(); }
		}

		#endregion

		#endregion

		#region helper

		/// <summary>
		/// migrates remotingId to a free queue
		/// </summary>
		/// <param name="remotingId"></param>
		/// <returns>queue for the remotingId</returns>
		private ConcurrentQueue<IObjektAttribut> GetNextUnusedQueue(Guid remotingId)
		{
			ConcurrentQueue<IObjektAttribut> queue = null;
			// Each test needs both a free slot and a Guid that is not bound anywhere, so a known
			// client is never bound to a second slot.
			if (m_remotingId1.Equals(Guid.Empty) && !remotingId.Equals(m_remotingId1) && !remotingId.Equals(m_remotingId2) &&
			    !remotingId.Equals(m_remotingId3) && !remotingId.Equals(m_remotingId4) && !remotingId.Equals(m_remotingId5) &&
			    !remotingId.Equals(m_remotingId6))
			{
				queue = m_ObjectAttributes1;
				m_remotingId1 = remotingId;
			}
			else if (m_remotingId2.Equals(Guid.Empty) && !remotingId.Equals(m_remotingId1) && !remotingId.Equals(m_remotingId2) &&
			         !remotingId.Equals(m_remotingId3) && !remotingId.Equals(m_remotingId4) && !remotingId.Equals(m_remotingId5) &&
			         !remotingId.Equals(m_remotingId6))
			{
				queue = m_ObjectAttributes2;
				m_remotingId2 = remotingId;
			}
			else if (m_remotingId3.Equals(Guid.Empty) && !remotingId.Equals(m_remotingId1) && !remotingId.Equals(m_remotingId2) &&
			         !remotingId.Equals(m_remotingId3) && !remotingId.Equals(m_remotingId4) && !remotingId.Equals(m_remotingId5) &&
			         !remotingId.Equals(m_remotingId6))
			{
				queue = m_ObjectAttributes3;
				m_remotingId3 = remotingId;
			}
			else if (m_remotingId4.Equals(Guid.Empty) && !remotingId.Equals(m_remotingId1) && !remotingId.Equals(m_remotingId2) &&
			         !remotingId.Equals(m_remotingId3) && !remotingId.Equals(m_remotingId4) && !remotingId.Equals(m_remotingId5) &&
			         !remotingId.Equals(m_remotingId6))
			{
				queue = m_ObjectAttributes4;
				m_remotingId4 = remotingId;
			}
			else if (m_remotingId5.Equals(Guid.Empty) && !remotingId.Equals(m_remotingId1) && !remotingId.Equals(m_remotingId2) &&
			         !remotingId.Equals(m_remotingId3) && !remotingId.Equals(m_remotingId4) && !remotingId.Equals(m_remotingId5) &&
			         !remotingId.Equals(m_remotingId6))
			{
				queue = m_ObjectAttributes5;
				m_remotingId5 = remotingId;
			}
			else
			{
				//otherwise old queue may be used again
				if (remotingId.Equals(m_remotingId1))
				{
					queue = m_ObjectAttributes1;
				}
				else if (remotingId.Equals(m_remotingId2))
				{
					queue = m_ObjectAttributes2;
				}
				else if (remotingId.Equals(m_remotingId3))
				{
					queue = m_ObjectAttributes3;
				}
				else if (remotingId.Equals(m_remotingId4))
				{
					queue = m_ObjectAttributes4;
				}
				else if (remotingId.Equals(m_remotingId5))
				{
					queue = m_ObjectAttributes5;
				}
				else
				{
					// Slot 6 is assigned without checking whether it is free, so a Guid bound
					// there before loses the slot, while its queued entries stay in the queue.
					queue = m_ObjectAttributes6;
					m_remotingId6 = remotingId;
				}
			}
			return queue;
		}

		#endregion
	}
}
