using System;
using ESTW.ClientServerInterfaces;
using System.Threading;

namespace ESTW.ClientServerInterfaces
{
    [Serializable]
    public sealed class EmptyClientServerMessage : IClientServerMessage, System.IDisposable, System.ICloneable
    {
        long m_nTicksSince1970 = 0;
        ESTWServer.FailureReason m_SuccessState = ESTWServer.FailureReason.Success;
        /// <summary>
        /// Not serialized, so a deserialized instance starts with a null lock; both accessors
        /// recreate it before first use.
        /// </summary>
        [NonSerialized]
        System.Threading.ReaderWriterLockSlim m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public EmptyClientServerMessage()
        {
            m_nTicksSince1970 = 0;
        }

        /// <summary>
        /// Copies the stored timestamp straight into the field, so a copy or clone carries the same
        /// ID as its source.
        /// </summary>
        public EmptyClientServerMessage(IClientServerMessage copyObject)
        {
            m_nTicksSince1970 = copyObject.Timestamp;
            m_SuccessState = copyObject.SuccessState;
        }

        //Timestamp implements a virtual clock - make sure no two messages have the same transmit time (the time is the ID of a message)
        public long Timestamp 
        { 
            get
            {
                long retValue = 0;
                try
                {
                    if (m_rwl is null)
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    bool blnGotLock = false;
                    // Retries in 10 ms slices until the lock is held; there is no overall timeout.
                    while (!blnGotLock)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                            blnGotLock = true;
                    }
                    retValue = m_nTicksSince1970;
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
                return retValue;
            }
            set 
            {
                try
                {
                    if (m_rwl is null)
                        m_rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
                    bool blnGotLock = false;
                    while (!blnGotLock)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                            blnGotLock = true;
                    }

                    // Example: stored 500, set 500 or 400 gives 501; set 700 gives 700. The stored
                    // value never decreases, and it rises by at least one on every set.
                    if (value <= m_nTicksSince1970)
                    {// Time didn´t move forward --> add an extra tick to make sure no arbitrary messages have same ID 
                        // (since time has a potentially coarse resolution, zero ticks might happen and not all messages are processed on all endpoints! (Example: file transfer)
                        m_nTicksSince1970++;
                    }
                    else
                    {
                        m_nTicksSince1970 = value;
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        public ESTWServer.FailureReason SuccessState 
        { 
            get { return m_SuccessState; } 
            set { m_SuccessState = value; }
        }

        public object Clone()
        {
            return new EmptyClientServerMessage(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_rwl != null)
                    m_rwl.Dispose();
            }
        }
    }
}
