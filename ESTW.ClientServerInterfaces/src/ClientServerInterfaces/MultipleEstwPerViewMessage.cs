using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Threading;

namespace ESTW.ClientServerInterfaces
{
	/// <summary>
	/// Telegramm mit mehreren ESTW pro Ansicht.
	/// </summary>
	[Serializable]
	public sealed class MultipleEstwPerViewMessage : IMultipleEstwPerViewMessage, IClientServerMessage, ICloneable, IDisposable
		{
		#region Private Felder
		private long m_nTicksSince1970;
		private ESTW.ClientServerInterfaces.ESTWServer.FailureReason m_SuccessState = ESTWServer.FailureReason.Success;
		
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erzeugt ein neues Telegrammobjekt.
		/// </summary>
		public MultipleEstwPerViewMessage()
			{
			// Zero means unset; the first set with a positive value stores it unchanged.
			m_nTicksSince1970 = 0;
			}

		/// <summary>
		/// Kopiert Felder/Eigenschaften von einem anderen Objekt.
		/// </summary>
		/// <param name="copyObject">Das zu kopierende (auch abgeleitete) Objekt</param>
		public MultipleEstwPerViewMessage(IMultipleEstwPerViewMessage copyObject) :
			base()
			{
			// Assigns the field directly, bypassing the setter's increase rule, so the stamp is
			// copied exactly.
			m_nTicksSince1970 = copyObject.Timestamp;
			m_SuccessState = copyObject.SuccessState;
			m_estw1 = copyObject.Estw1;
			m_estws = copyObject.Estws;
			m_EstwNumbers = copyObject.EstwNumbers;
			}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Gibt d.Erzeugungszeitpunkt dieses Telegrammobjektes zurück.
		/// </summary>
		/// <value>Der Zeitpunkt als Ticks passend zu einem System.DateTime-Objekt.</value>
		public long Timestamp
			{
			get
				{
				long temp = 0;
				try
					{
					// The lock field is NonSerialized, so after deserialization it is null and is
					// created here on first use.
					if (this.m_rwl == null)
						{
						this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
						}

					bool acquiredLock = false;
					// Retries in 10 ms steps until the lock is held; there is no give-up path.
					do
						{
						if (this.m_rwl.TryEnterReadLock(10))
							{
							acquiredLock = true;
							}
						} while (!acquiredLock);

					temp = this.m_nTicksSince1970;
					}
				finally
					{
					this.m_rwl.ExitReadLock();
					}
				return temp;
				}

			set
				{
				try
					{
					// Same lazy creation as in the getter, for deserialized instances.
					if (this.m_rwl == null)
						{
						this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
						}

					bool acquiredLock = false;
					do
						{
						if (this.m_rwl.TryEnterWriteLock(10))
							{
							acquiredLock = true;
							}
						} while (!acquiredLock);

					// Keeps the timestamp strictly increasing: a value not above the stored one
					// advances it by one tick instead. Example: stored 500, set 300 gives 501; set
					// 600 gives 600.
					if (value <= this.m_nTicksSince1970)
						{
						this.m_nTicksSince1970++;
						}
					else
						{
						this.m_nTicksSince1970 = value;
						}
					}
				finally
					{
					this.m_rwl.ExitWriteLock();
					}
				}
			}

		/// <summary>
		/// Gibt zurück, ob der Server dieses Telegramm verarbeiten konnte und den Erfolg bzw. Misserfolg zurückmeldet.
		/// </summary>
		/// <value>Der Erfolgsstatus.</value>
		public ESTW.ClientServerInterfaces.ESTWServer.FailureReason SuccessState
			{
			set
				{
				this.m_SuccessState = value;
				}

			get
				{
				return m_SuccessState;
				}
			}
		#endregion

		#region ICloneable-Member
		/// <summary>
		/// Erzeugt ein Klon von diesem Objekt
		/// </summary>
		/// <returns>Klon</returns>
		public object Clone()
			{
			// Goes through the copy constructor, so the clone shares the same Estws and
			// EstwNumbers list instances as this object.
			return new MultipleEstwPerViewMessage((IMultipleEstwPerViewMessage)this);
			}
		#endregion

		#region IMultipleEstwPerViewMessage Members

		
		private Guid m_estw1;
		/// <summary>
		/// Gets or sets the m_estw1.
		/// </summary>
		/// <value>The m_estw1.</value>
		public Guid Estw1
			{
			get
				{
				return m_estw1;
				}
			set
				{
				m_estw1 = value;
				}
			}



		private List<Guid> m_estws;
		/// <summary>
		/// Gets or sets the estws.
		/// </summary>
		/// <value>The estws.</value>
		public List<Guid> Estws
			{
			get
				{
				return m_estws;
				}
			set
				{
				m_estws=value;
				}
			}

		/// <summary>
		/// Dispose Methode - aufrufen um manuell aufzuräumen, sonst langt der GC
		/// </summary>
		public void Dispose()
			{
			Dispose(true);
			GC.SuppressFinalize(this);
			}

		private void Dispose(bool disposing)
			{
			if (disposing)
				{
				// The lock can be null on a deserialized instance whose timestamp was never
				// accessed.
				if (m_rwl != null)
					{
					m_rwl.Dispose();
					}
				}
			}


		private List<string> m_EstwNumbers;

		public List<string> EstwNumbers
			{
			get { return m_EstwNumbers; }
			set { m_EstwNumbers = value; }
			}

		[NonSerialized]
		private System.Threading.ReaderWriterLockSlim m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

		#endregion

		}
	}
