/*
 * Holds the editable data of one platform: its id, text, display mode, field count, position,
 * angle, command string and name. Only the Text, Darstellung and Feldanzahl setters raise
 * IsBahnsteigChanged, and only when the new value differs from the stored one. Position, angle,
 * id, name and command setters store their values without touching the flag. Nothing in this class
 * ever clears the flag, so resetting it after a save or load is left to whoever owns the object.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public class BahnsteigObj : IUniqueID, IBahnsteigChangeProvider
    {
        public BahnsteigObj()
        {
        }

        #region IUniqueID Member
        public bool IsUniqueID()
        {
            return true;
        }
        #endregion

        private bool m_bIsBahnsteigChanged = false;
        private string m_Id = null;
        private string m_Text = null;
        /// <summary>
        /// The values of a new platform.
        /// </summary>
        private BahnsteigDarstellung m_Darstellung = BahnsteigDarstellung.ZweiBahnsteigkanten;
        /// <summary>
        /// Starts at 10, so an object that never gets another count reports 10 fields with the flag
        /// still false.
        /// </summary>
        private int m_iFeldanzahl = 10;
        private int m_xPos = 0;
        private int m_yPos = 0;
        private int m_Winkel = 0;
        private string m_strEstwStellbefehl = null;
        private string m_strName = null;

        #region IDataProvider Member


        public string Text
        {
            get
            { return m_Text; }
            set
            {
                if (m_Text != value)
                {
                    // The flag is set only when earlier text existed, so the first assignment from
                    // null or empty counts as loading, not editing: null to "A" leaves the flag
                    // alone, while "A" to "B" sets it.
                    if (!string.IsNullOrEmpty(m_Text))
                    {
                        IsBahnsteigChanged = true;
                    }
                    m_Text = value;
                }
            }
        }

        /// <summary>
        /// The setters in this class only ever set this to true, and callers may write it directly.
        /// </summary>
        public bool IsBahnsteigChanged
        {
            get
            {
                return m_bIsBahnsteigChanged; ;
            }
            set
            {
                m_bIsBahnsteigChanged = value;
            }
        }

        public string ID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public BahnsteigDarstellung Darstellung
        {
            get
            {
                return m_Darstellung;
            }
            set
            {
                if (m_Darstellung != value)
                {
                    // Every switch sets the flag, also a switch back to ZweiBahnsteigkanten.
                    IsBahnsteigChanged = true;

                    m_Darstellung = value;
                }
            }
        }

        public int Feldanzahl
        {
            get
            {
                return m_iFeldanzahl;
            }
            set
            {
                if (m_iFeldanzahl != value)
                {
                    // Every change sets the flag, also one back to 10.
                    IsBahnsteigChanged = true;

                    m_iFeldanzahl = value;
                }
            }
        }
        /// <summary>
        /// Moving or rotating a platform through XPos, YPos or Winkel does not mark it changed.
        /// </summary>
        public int XPos
        {
            set { m_xPos = value; }
            get { return m_xPos; }
        }
        public int YPos
        {
            set { m_yPos = value; }
            get { return m_yPos; }
        }

        public int Winkel
        {
            set { m_Winkel = value; }
            get { return m_Winkel; }
        }

        /// <summary>
        /// Reads always return null and writes are discarded; EstwStellbefehl is the command string
        /// that is actually stored.
        /// </summary>
        public string Stellbefehl
        {
            get { return null; }
            set {  }
        }

        public string EstwStellbefehl
        {
            set { m_strEstwStellbefehl = value; }
            get { return m_strEstwStellbefehl; }
        }

        public string Name
        {
            set { m_strName = value; }
            get { return m_strName; }
        }
        #endregion

    }
}
