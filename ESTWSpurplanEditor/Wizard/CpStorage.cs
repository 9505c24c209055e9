/*
 * Pairs an input and an output ConnectionPoint as one value with equality over both fields, so a
 * pair can be compared with == and != or used as a key in hashed collections.
 */
using System;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
    public struct CpStorage
    {
        #region Felder...

        public ConnectionPoint m_input;
        public ConnectionPoint m_output;

        #endregion

        #region Konstruktor...

        public CpStorage(ConnectionPoint inp, ConnectionPoint outp)
        {
            m_input = inp;
            m_output = outp;
        }

        #endregion

        #region Methoden...

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // Exact type test: only a boxed CpStorage matches.
            if (obj.GetType() != typeof(CpStorage))
                return false;
            return Equals((CpStorage) obj);
        }

        public bool Equals(CpStorage other)
        {
            // Static Object.Equals treats two nulls as equal and otherwise calls the first
            // argument's Equals.
            return Equals(other.m_input, this.m_input) && Equals(other.m_output, this.m_output);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply by 397 wrap instead of throwing under checked
                // arithmetic.
                return (m_input.GetHashCode()*397) ^ m_output.GetHashCode();
            }
        }

        public static bool operator ==(CpStorage left, CpStorage right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CpStorage left, CpStorage right)
        {
            return ! left.Equals(right);
        }

        #endregion
    }
}
