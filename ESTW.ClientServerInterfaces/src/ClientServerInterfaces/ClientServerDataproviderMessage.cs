/*
 * Holds a serializable client-server message with a timestamp, a success state, an array of data
 * providers and an entry count. Only the timestamp is guarded by a reader-writer lock. Because the
 * lock is not serialized, each timestamp accessor recreates it when it is null. Writes to the
 * timestamp keep it strictly increasing. Clone goes through the copy constructor, and Dispose
 * releases the lock.
 */
using System;
using System.Threading;

using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.ClientServerInterfaces
{
    #region IClientServerDataproviderMessage

    [Serializable]
    public sealed class ClientServerDataproviderMessage : IClientServerDataproviderMessage
    {
        private long m_nTicksSince1970 = 0;
        private int m_DataEntryCount;

        /// <summary>
        /// Excluded from serialization, so this field is null after deserialization. That is why
        /// every Timestamp accessor checks for null before taking the lock.
        /// </summary>
        [NonSerialized]
        private System.Threading.ReaderWriterLockSlim m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        #region Constructor

        public ClientServerDataproviderMessage()
        {
            m_nTicksSince1970 = 0;
            if (m_rwl == null)
            {
                this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
            }
        }

        public ClientServerDataproviderMessage(IClientServerDataproviderMessage copyObject)
        {
            this.m_nTicksSince1970 = copyObject.Timestamp;
            this.m_SuccessState = copyObject.SuccessState;
            // Only the array reference is assigned, so the copy and the source share the same
            // provider array.
            this.m_DataProvider = copyObject.AllDataProvider;
            this.m_DataEntryCount = copyObject.DataEntryCount;
        }

        #endregion

        #region IClientServerMessage Members

        public long Timestamp
        {
            get
            {
                try
                {
                    if (m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }

                    bool blnLockAchieved = false;
                    // Retries in 10 ms steps with no limit, so a reader waits until any writer
                    // releases the lock.
                    do
                    {
                        if (this.m_rwl.TryEnterReadLock(10))
                        {
                            blnLockAchieved = true;

                        }
                    }
                    while (!blnLockAchieved);


                    return m_nTicksSince1970;
                }
                finally
                {
                    // Releases the read lock taken in the loop above once the value has been read.
                    this.m_rwl.ExitReadLock();
                }
            }
            set
            {
                try
                {
                    if (m_rwl == null)
                    {
                        this.m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
                    }

                    bool blnLockAchieved = false;
                    do
                    {
                        if (this.m_rwl.TryEnterWriteLock(10))
                        {
                            blnLockAchieved = true;

                        }
                    }
                    while (!blnLockAchieved);
                    // Keeps the timestamp strictly increasing: with 500 stored, setting 500 or 300
                    // gives 501, while setting 600 stores 600.
                    if (value <= m_nTicksSince1970)
                    {
                        m_nTicksSince1970++;
                    }
                    else
                    {
                        m_nTicksSince1970 = value;
                    }
                }
                finally
                {
                    this.m_rwl.ExitWriteLock();
                }
            }
        }

        private ESTWServer.FailureReason m_SuccessState = ESTWServer.FailureReason.Success;
        /// <summary>
        /// Unlike Timestamp, this property is read and written without the lock.
        /// </summary>
        public ESTWServer.FailureReason SuccessState
        {
            get { return m_SuccessState; }
            set { m_SuccessState = value; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Produces a new message through the copy constructor, so it shares the provider array
        /// with this message.
        /// </summary>
        public object Clone()
        {
            return new ClientServerDataproviderMessage(this);
        }

        #endregion

        private IDataProvider[] m_DataProvider;
        public IDataProvider[] AllDataProvider
        {
            get
            {
                return m_DataProvider;
            }
            set
            {
                m_DataProvider = value;
            }
        }

        public int DataEntryCount
        {
            get
            {
                return m_DataEntryCount;
            }
            set
            {
                m_DataEntryCount = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the lock only when called with true, which Dispose does. The null check covers
        /// a lock that was never recreated after deserialization.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_rwl?.Dispose();
            }
        }
    }

    #endregion
}
