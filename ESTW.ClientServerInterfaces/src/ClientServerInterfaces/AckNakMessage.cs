using System;

namespace ESTW.ClientServerInterfaces
{
    /// <summary>
    /// Supplies the information about a successful or unsuccessful operation.
    /// </summary>
	[Serializable()]
	public sealed class AckNakMessage	:
		IAckNakMessage, IClientServerMessage, ICloneable, IDisposable
	{
		public AckNakMessage()
		{
			m_nTicksSince1970 = 0;

			if (m_rwl == null)
                m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        }

		public AckNakMessage(IAckNakMessage copyObject)
		{
			// Assigns the field directly, so the copy keeps the source timestamp even if it is
			// lower. A null source throws NullReferenceException.
			m_nTicksSince1970  = copyObject.Timestamp;
			m_SuccessState     = copyObject.SuccessState;
			ErrorText          = copyObject.ErrorText;
		}

		#region Properties

		public long Timestamp
		{
			get
			{
                try
                {
                    if (m_rwl == null)
                        m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

                    // Retries in 10 ms slices until the read lock is held and never gives up.
                    while (!m_rwl.TryEnterReadLock(10)) {}

                    return (m_nTicksSince1970);
                }
                finally
                {
                    if (m_rwl != null)
                        m_rwl.ExitReadLock();
                }
			}
			set
			{
                try
                {
                    if (m_rwl == null)
                        m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

                    while (!m_rwl.TryEnterWriteLock(10)) {}

                    // The timestamp never goes backwards: a value not above the current one only
                    // advances it by one tick. Example: at 100, setting 90 gives 101 and setting
                    // 200 gives 200.
                    if (value <= m_nTicksSince1970)
                        ++m_nTicksSince1970;
                    else
                        m_nTicksSince1970 = value;
                }
                finally
                {
                    if (m_rwl != null)
                        m_rwl.ExitWriteLock();
                }
			}
		}

		public ESTW.ClientServerInterfaces.ESTWServer.FailureReason SuccessState
		{
			get { return (m_SuccessState); }
			set { m_SuccessState = value; }
		}

		public string ErrorText
		{
			get { return (m_strErrorText); }
            set { m_strErrorText = value; }
		}

		#endregion

        #region ICloneable Members

		public object Clone()
		{
			// The copy gets its own lock from the field initializer.
			return (new AckNakMessage((IAckNakMessage)this));
        }

        #endregion

        #region IDisposable Members

		/// <summary>
		/// Standardized way how user defined objects may release managed and unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes of the resources owned by an object of this type. All user code that sits here must return safely,
		/// if called twice! So check if some object handle is 0 before freeing and set it to 0 afterwards, et cetera.
		/// <param name="disposing">calling type is not finalize?</param>
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
                // *no* unmanaged resources are in the use of this class
                
                // *managed* resources:

                if (m_rwl != null)
                {
                    // The lock is kept after disposal, so Timestamp must not be used afterwards.
                    m_rwl.Dispose();
                }
			}
		}

        #endregion

        #region Class Data

        /// <summary>
        /// This field is not serialized, so a deserialized instance starts with a null lock, and
        /// the Timestamp accessors create it on first use.
        /// </summary>
        [NonSerialized()]
        private System.Threading.ReaderWriterLockSlim m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

        private long           m_nTicksSince1970 = 0;
        private ESTWServer.FailureReason m_SuccessState  = ESTWServer.FailureReason.Success;
        private string         m_strErrorText    = string.Empty;

        #endregion
    }
}
