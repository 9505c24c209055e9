/*
 * Record of one error message with time, error number, station, counter, text and line number. Its
 * ToString picks a short or a full format depending on whether the time has been set.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public sealed class KaText
    {
        DateTime m_datetime;
        int      m_iErrorNumber;
        string   m_strBahnhof;
        int      m_iZaehlwerk;
        string   m_strErrorText;
        int      m_iLineNumber;

        public KaText()
        {}

        /// <summary>
        /// LineNumber is not a parameter, so it stays 0 until it is set through its property.
        /// </summary>
        public KaText(DateTime datetime, int iErrorNumber, string strBahnhof, int iZaehlwerk, string strErrorText)
        {
            m_datetime = datetime;
            m_iErrorNumber = iErrorNumber;
            m_strBahnhof = strBahnhof;
            m_iZaehlwerk = iZaehlwerk;
            m_strErrorText = strErrorText;
        }

        public DateTime Datetime
        {
            get { return m_datetime; }
            set { m_datetime = value; }
        }

        public int ErrorNumber
        {
            get { return m_iErrorNumber; }
            set { m_iErrorNumber = value; }
        }

        public string Bahnhof
        {
            get { return m_strBahnhof; }
            set { m_strBahnhof = value; }
        }

        public int Zaehlwerk
        {
            get { return m_iZaehlwerk; }
            set { m_iZaehlwerk = value; }
        }

        public string ErrorText
        {
            get { return m_strErrorText; }
            set { m_strErrorText = value; }
        }

        public int LineNumber
        {
            get { return m_iLineNumber; }
            set { m_iLineNumber = value; }
        }

        /// <summary>
        /// A Datetime still at DateTime.MinValue, as after the parameterless constructor, counts as
        /// unset and yields only the text, for example "KAText ErrorText: &lt;x&gt;". Otherwise
        /// every field is listed, and the date is formatted by DateTime.ToString under the current
        /// culture.
        /// </summary>
        public override string ToString()
        {
            if (m_datetime == DateTime.MinValue)
            {
                return "KAText ErrorText: <" + m_strErrorText + ">";
            }
            return "KAText DateTime: " + m_datetime + " LineNumber: " + m_iLineNumber + " " + "ErrorNumber: " + m_iErrorNumber + " Bahnhof: " + m_strBahnhof + " Zaehlwerk: " + m_iZaehlwerk + " ErrorText: <" + m_strErrorText + ">";
        }
    }
}
