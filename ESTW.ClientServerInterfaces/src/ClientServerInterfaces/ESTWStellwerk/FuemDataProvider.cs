/*
 * Plain serializable holder for one element's position, angle, two command strings, a name and a
 * flag. Every property reads and writes its own field with no checks or conversions. No
 * constructor sets anything, so the ints start at 0, the strings at null and the flag at false.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [System.Serializable()]
    public sealed class FuemDataProvider : IFuemDataProvider
    {
        private string m_Stellbefehl;
        private int m_xPos;
        private int m_yPos;
        /// <summary>
        /// Winkel is stored exactly as given, with no wrapping or limiting to any range.
        /// </summary>
        private int m_Winkel;
        private string m_strEstwStellbefehl;
        private string m_strName;
        private bool m_bIsAusfahrSperrmelder;

        public int XPos
        {
            get { return m_xPos; }
            set { m_xPos = value; }
        }

        public int YPos
        {
            get { return m_yPos; }
            set { m_yPos = value; }
        }

        public int Winkel
        {
            get { return m_Winkel; }
            set { m_Winkel = value; }
        }

        public string EstwStellbefehl
        {
            get { return m_strEstwStellbefehl; }
            set { m_strEstwStellbefehl = value; }
        }

        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
        }

        public bool IsAusfahrSperrmelder
        {
            get { return m_bIsAusfahrSperrmelder; }
            set { m_bIsAusfahrSperrmelder = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
    }
}
