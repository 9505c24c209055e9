/*
 * Packs fourteen three-bit states into one 64-bit word, each in its own four-bit nibble at offsets
 * 0 to 52, and guards every read and write of that word with one shared ReaderWriterLockSlim. Each
 * property getter masks its nibble, shifts it down and casts it to BsaState. Each setter clears
 * its nibble with the inverted mask and ORs in the shifted state under the write lock, so two
 * threads setting different fields cannot lose each other's change. Value reads or replaces the
 * whole word in one step. The lock is created with the object and dropped by Dispose; the next
 * access, or GetReaderWriterLock, creates it again.
 */
using System;

namespace ESTW.ClientServerInterfaces
{
    // BSA-Werte = Eine 64-Bit breite Speicherstruktur für Gleis-Freigabezustände
    // Jede Gleiskante besitzt einen eigenen Freigabezustand betreffend des Typs des befahrenden Fahrzeuges
    public sealed class BsaValues: IDisposable
    {
        /// <summary>
        /// Created with SupportsRecursion, so a thread that already holds this lock, for example
        /// after entering it through GetReaderWriterLock, can enter it again in the same mode from
        /// a property accessor. ReaderWriterLockSlim still refuses to enter the write lock while
        /// the thread holds only the read lock, so such a caller must not use a setter. Dispose
        /// sets this field to null, and every accessor then creates a new lock.
        /// </summary>
        [NonSerialized] private System.Threading.ReaderWriterLockSlim m_rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

        /// <summary>
        /// Returns the lock that guards the packed word, creating it first if Dispose cleared it. A
        /// caller can enter this lock to read or set several properties as one consistent step;
        /// each property's own lock entry then nests inside the caller's.
        /// </summary>
        public System.Threading.ReaderWriterLockSlim GetReaderWriterLock()
        {
            // CompareExchange stores the new lock only while the field is still null. If two
            // threads race here, both return the single instance that got stored.
            if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
            return m_rwl;
        }

        /// <summary>
        /// The packed word. It starts at 0, so before any setter runs every property reads as
        /// (BsaState)0.
        /// </summary>
        private ulong m_uiValue = 0;

        #region Offset-Definitions
        // TA = Triebfahrzeug
        const int TA_OFFSET = 0;
        /// <summary>
        /// Fields sit four bits apart but each mask is only three bits wide. Bit 3 of every nibble
        /// (bits 3, 7, … 55) is therefore never read or written by a property and changes only
        /// through Value.
        /// </summary>
        const ulong MASKVAL_TA = 0x7; // 3 bit breit

        // ZL = Zweiwegeeinrichtung
        const int ZL_OFFSET = 4;
        /// <summary>
        /// Each MASKVAL is 0x7 shifted left by its OFFSET: here 0x7 &lt;&lt; 4 = 0x70, which covers
        /// bits 4 to 6.
        /// </summary>
        const ulong MASKVAL_ZL = 0x70; // 3 bit breit

        //EV = Einfahrt / Ausfahrt
        const int EV_OFFSET = 8;
        const ulong MASKVAL_EV = 0x700; // 3 bit breit

        // SB = Schiebebetrieb
        const int SB_OFFSET = 12;
        const ulong MASKVAL_SB = 0x7000; // 3 bit breit

        // LS = Lichtsignal
        const int LS_OFFSET = 16;
        const ulong MASKVAL_LS = 0x70000; // 3 bit breit

        // SN = Sonstige
        const int SN_OFFSET = 20;
        const ulong MASKVAL_SN = 0x700000; // 3 bit breit

        // GN = Gleisnummer
        const int GN_OFFSET = 24;
        const ulong MASKVAL_GN = 0x7000000; // 3 bit breit

        // DS = Durchrutschweg
        const int DS_OFFSET = 28;
        const ulong MASKVAL_DS = 0x70000000; // 3 bit breit

        // BUE = Bede einseitig
        const int BUE_OFFSET = 32;
        const ulong MASKVAL_BUE = 0x700000000; // 3 bit breit

        // SS = Signal-Schutzweg
        const int SS_OFFSET = 36;
        const ulong MASKVAL_SS = 0x7000000000; // 3 bit breit

        // WS = Weichenschutzweg
        const int WS_OFFSET = 40;
        const ulong MASKVAL_WS = 0x70000000000; // 3 bit breit

        // WL = Weiche Links
        const int WL_OFFSET = 44;
        const ulong MASKVAL_WL = 0x700000000000; // 3 bit breit

        // SF = Schutzfeld
        const int SF_OFFSET = 48;
        const ulong MASKVAL_SF = 0x7000000000000; // 3 bit breit

        /// <summary>
        /// Last field: offset 52, mask 0x70000000000000, bits 52 to 54. Bits 56 to 63 belong to no
        /// field and are reachable only through Value.
        /// </summary>
        const int EG_OFFSET = 52;
        const ulong MASKVAL_EG = 0x70000000000000; // 3 bit breit
        #endregion

        #region Masken-Inversion
        // Masken für "und"-Verknüpfung
        const ulong MASKCONST = ulong.MaxValue;
        /// <summary>
        /// Each inverted mask is all ones XOR the field mask, for example 0xFFFFFFFFFFFFFFFF ^ 0x7
        /// = 0xFFFFFFFFFFFFFFF8. AND-ing the word with it clears only that field's three bits and
        /// keeps every other bit, which each setter needs before it ORs in the new state.
        /// </summary>
        const ulong MASK_TA = MASKCONST ^ MASKVAL_TA;
        const ulong MASK_ZL = MASKCONST ^ MASKVAL_ZL;
        const ulong MASK_EV = MASKCONST ^ MASKVAL_EV;
        const ulong MASK_SB = MASKCONST ^ MASKVAL_SB;
        const ulong MASK_LS = MASKCONST ^ MASKVAL_LS;
        const ulong MASK_SN = MASKCONST ^ MASKVAL_SN;
        const ulong MASK_GN = MASKCONST ^ MASKVAL_GN;
        const ulong MASK_DS = MASKCONST ^ MASKVAL_DS;
        const ulong MASK_BUE = MASKCONST ^ MASKVAL_BUE;
        const ulong MASK_SS = MASKCONST ^ MASKVAL_SS;
        const ulong MASK_WS = MASKCONST ^ MASKVAL_WS;
        const ulong MASK_WL = MASKCONST ^ MASKVAL_WL;
        const ulong MASK_SF = MASKCONST ^ MASKVAL_SF;
        const ulong MASK_EG = MASKCONST ^ MASKVAL_EG;
        #endregion

        // alles in einem Wert
        // genau einen Wert auf Anfrage holen oder einsetzen
        public ulong Value
        {
            // Returns all 64 bits in one read-locked access, so every field comes from the same
            // state even while other threads are setting single fields.
            get
            {
                ulong uiTeil = 0;
                try
                {
                    // The field is null only after Dispose; creating the lock again here lets the
                    // object keep working.
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    // TryEnterReadLock waits at most 10 ms per attempt and the loop retries until
                    // it succeeds. The getter therefore blocks, in 10 ms slices, until no writer
                    // holds the lock. Every accessor repeats this pattern.
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        // A single 64-bit read. Holding the read lock keeps a setter from changing
                        // the word in the middle of it.
                        uiTeil = m_uiValue;
                    }
                }
                finally
                {
                    // Releases the read lock on the way out, also when the body throws after the
                    // lock was taken.
                    m_rwl.ExitReadLock();
                }
                return uiTeil;
            }
            // Replaces all 64 bits at once, including the unused bit 3 of each nibble and bits 56
            // to 63. It overwrites every field set earlier through the properties.
            set
            {
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        // The write lock is granted only once no other thread holds the read or
                        // write lock; it uses the same 10 ms retry loop as the getters.
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        m_uiValue = value;
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // TA = Triebfahrzeug
        public BsaState Ta
        {
            // TA sits at offset 0, so its bits need no shift: with m_uiValue = 0x325, 0x325 & 0x7
            // = 5.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        // The masked value is at most 7, so the byte cast loses nothing.
                        byte teil = (byte)(m_uiValue & MASKVAL_TA);
                        retValue = (BsaState)teil;
                    }
                }
                finally
                {
                    m_rwl.ExitReadLock();
                }
                return retValue;
            }
            // This is a read-modify-write of the shared word. The write lock keeps a concurrent
            // setter of another field from writing back a stale copy and undoing this change.
            set
            {
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // & binds tighter than |, so the field is cleared before the state is ORed
                        // in: 0x325 with Ta = 2 gives (0x325 & ~0x7) | 0x2 = 0x320 | 0x2 = 0x322.
                        // The state is not masked, so callers must pass a value from 0 to 7 to
                        // keep it inside this field.
                        m_uiValue = m_uiValue & MASK_TA | (ulong)value;
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // ZL = Zweiwegeeinrichtung
        public BsaState Zl
        {
            // Mask first, then shift down: with m_uiValue = 0x350, 0x350 & 0x70 = 0x50, and 0x50
            // >> 4 = 5.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        // Masking before shifting keeps bits of higher fields out of the result;
                        // shifting first would let those bits reach the byte.
                        byte teil = (byte)((m_uiValue & MASKVAL_ZL) >> ZL_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 4 to 6, then ORs in the state shifted up by 4. With
                        // m_uiValue = 0x350 and Zl = 2 this gives (0x350 & ~0x70) | 0x20 = 0x300 |
                        // 0x20 = 0x320, and TA (bits 0 to 2) stays untouched.
                        m_uiValue = m_uiValue & MASK_ZL | ((ulong)value << ZL_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        //EV = Einfahrt / Ausfahrt
        public BsaState Ev
        {
            // EV occupies bits 8 to 10: 0x500 & 0x700 = 0x500, and 0x500 >> 8 = 5.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_EV) >> EV_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // A state of 3 becomes 0x300 after the shift by 8 and lands in bits 8 to
                        // 10 once they have been cleared.
                        m_uiValue = m_uiValue & MASK_EV | ((ulong)value << EV_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // SB = Schiebebetrieb
        public BsaState Sb
        {
            // SB occupies bits 12 to 14; the shift by 12 brings them down to the range 0 to 7.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_SB) >> SB_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // A state of 1 becomes 0x1000 after the shift by 12; the other fields keep
                        // their bits.
                        m_uiValue = m_uiValue & MASK_SB | ((ulong)value << SB_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // LS = Lichtsignal
        public BsaState Ls
        {
            // LS occupies bits 16 to 18: 0x30000 & 0x70000 = 0x30000, and 0x30000 >> 16 = 3.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_LS) >> LS_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 16 to 18 and ORs in the state shifted by 16.
                        m_uiValue = m_uiValue & MASK_LS | ((ulong)value << LS_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // SN = Sonstige
        public BsaState Sn
        {
            // SN occupies bits 20 to 22, read through the mask 0x700000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_SN) >> SN_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 20 to 22 and ORs in the state shifted by 20; a state of 7
                        // sets all three bits, 0x700000.
                        m_uiValue = m_uiValue & MASK_SN | ((ulong)value << SN_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // GN = Gleisnummer
        public BsaState Gn
        {
            // GN occupies bits 24 to 26, read through the mask 0x7000000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_GN) >> GN_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 24 to 26 and ORs in the state shifted by 24.
                        m_uiValue = m_uiValue & MASK_GN | ((ulong)value << GN_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // DS = Durchrutschweg
        public BsaState Ds
        {
            // DS occupies bits 28 to 30, the highest field in the lower 32 bits.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_DS) >> DS_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 28 to 30 and ORs in the state shifted by 28; bit 31 (bit 3
                        // of this nibble) is left as it was.
                        m_uiValue = m_uiValue & MASK_DS | ((ulong)value << DS_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // BUE = Bede einseitig
        public BsaState Bue
        {
            // BUE occupies bits 32 to 34, the first field in the upper half of the word. Masking
            // and shifting work on the 64-bit value, so the result is 0 to 7 as for the lower
            // fields.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_BUE) >> BUE_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // The state is cast to ulong before the shift. In C# a 32-bit shift count
                        // is taken modulo 32, so shifting a 32-bit value by 32 would leave it
                        // unshifted and the state would land in bits 0 to 2 instead.
                        m_uiValue = m_uiValue & MASK_BUE | ((ulong)value << BUE_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // SS = Signal-Schutzweg
        public BsaState Ss
        {
            // SS occupies bits 36 to 38, read through the mask 0x7000000000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_SS) >> SS_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 36 to 38 and ORs in the state shifted by 36.
                        m_uiValue = m_uiValue & MASK_SS | ((ulong)value << SS_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // WS = Weichenschutzweg
        public BsaState Ws
        {
            // WS occupies bits 40 to 42, read through the mask 0x70000000000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_WS) >> WS_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 40 to 42 and ORs in the state shifted by 40.
                        m_uiValue = m_uiValue & MASK_WS | ((ulong)value << WS_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // WL = Weiche Links
        public BsaState Wl
        {
            // WL occupies bits 44 to 46, read through the mask 0x700000000000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_WL) >> WL_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 44 to 46 and ORs in the state shifted by 44.
                        m_uiValue = m_uiValue & MASK_WL | ((ulong)value << WL_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        // SF = Schutzfeld
        public BsaState Sf
        {
            // SF occupies bits 48 to 50, read through the mask 0x7000000000000.
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_SF) >> SF_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 48 to 50 and ORs in the state shifted by 48.
                        m_uiValue = m_uiValue & MASK_SF | ((ulong)value << SF_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// The highest field, bits 52 to 54, read and written like the others. No property touches
        /// any bit above 54.
        /// </summary>
        public BsaState Eg
        {
            get
            {
                BsaState retValue = BsaState.Undefined;
                try
                {
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool gelesen = false;
                    while (!gelesen)
                    {
                        if (m_rwl.TryEnterReadLock(10))
                        {
                            gelesen = true;
                        }
                    }
                    {
                        byte teil = (byte)((m_uiValue & MASKVAL_EG) >> EG_OFFSET);
                        retValue = (BsaState)teil;
                    }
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
                    if (m_rwl == null) System.Threading.Interlocked.CompareExchange(ref m_rwl, new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion), null);
                    bool geschrieben = false;
                    while (!geschrieben)
                    {
                        if (m_rwl.TryEnterWriteLock(10))
                        {
                            geschrieben = true;
                        }
                    }
                    {
                        // Clears bits 52 to 54 and ORs in the state shifted by 52; bits 55 to 63
                        // keep whatever Value last wrote there.
                        m_uiValue = m_uiValue & MASK_EG | ((ulong)value << EG_OFFSET);
                    }
                }
                finally
                {
                    m_rwl.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Releases the lock and clears the field, but keeps the packed value. The next property
        /// access or GetReaderWriterLock call creates a new lock, so the object can still be used
        /// after Dispose.
        /// </summary>
        public void Dispose()
        {
            if (m_rwl != null)
            {
                m_rwl.Dispose();
                m_rwl = null;
            }
        }
    }
}
