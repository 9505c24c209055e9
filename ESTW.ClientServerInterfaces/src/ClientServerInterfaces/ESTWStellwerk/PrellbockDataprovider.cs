/*
 * Plain serializable holder for position, angle, a command string and a name, each read and
 * written directly.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [System.Serializable()]
    public sealed class PrellbockDataprovider : IPrellbockDataprovider
    {
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        private string m_strEstwStellbefehl;
        private string m_strName;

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

        /// <summary>
        /// Stellbefehl has no backing field. It returns null and discards assigned values, unlike
        /// EstwStellbefehl, which is stored.
        /// </summary>
        public string Stellbefehl
        {
            get { return null; }
            set { return; }
        }

        public string EstwStellbefehl
        {
            get { return m_strEstwStellbefehl; }
            set { m_strEstwStellbefehl = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
    }
}
