/*
 * Holds one inserted picture: its id, file path, text, position, angle, command strings, name and
 * raw image bytes. PathFileName and Text raise IsPictureChanged when they change, with different
 * rules for the first assignment. PictureBytes, position and angle are stored without touching the
 * flag, so new bytes alone do not mark the picture changed. The class never clears the flag, and
 * its backing fields are declared at the end of the class.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;

using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public class BildeinblendungObj:
        IUniqueID,
        IPictureChangeProvider
    {
        #region IUniqueID Member
        public bool IsUniqueID()
        {
            return true;
        }
        #endregion

        #region IDataProvider Member

        public string ID
        {
            get{return m_Id;}
            set{m_Id = value;}
        }

        public string PathFileName
        {
            get
            {
                return m_PathFileName;
            }
            set
            {
                // Unlike Text, any real change sets the flag, even the first one from null, so
                // null to "a.png" marks the picture changed.
                if(m_PathFileName != value)
                {
                    IsPictureChanged = true;

                    m_PathFileName = value;
                }
            }
        }

        public string Text
        {
            get
            {  return m_Text;  }
            set
            {
                if (m_Text != value)
                {
                    // The first text written over null or empty is treated as loading and leaves
                    // the flag false, while a later change sets it.
                    if (!string.IsNullOrEmpty(m_Text))
                    {
                        IsPictureChanged = true;
                    }
                    m_Text = value;
                }
            }
        }

        /// <summary>
        /// Only the PathFileName and Text setters set this, and callers may reset it through the
        /// public setter.
        /// </summary>
        public bool IsPictureChanged
        {
            get
            {
                return m_bIsPictureChanged;
            }
            set
            {
                m_bIsPictureChanged = value;
            }
        }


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
        /// Always reads null and discards writes; the stored command lives in EstwStellbefehl.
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

        #region IPictureChangeProvider Member

        /// <summary>
        /// The setter keeps a reference to the array it is given rather than a copy, and does not
        /// set IsPictureChanged.
        /// </summary>
        public byte[] PictureBytes
        {
            get
            {
                return m_PictureBytes;
            }
            set
            {
                m_PictureBytes = value;
            }
        }

        #endregion

        private string m_Id = null;
        private string m_Text = null;
        private bool m_bIsPictureChanged = false;
        private string m_PathFileName = null;

        private int m_xPos = 0;
        private int m_yPos = 0;
        private int m_Winkel = 0;
        private string m_strEstwStellbefehl = null;
        private string m_strName = null;
        private byte[] m_PictureBytes = null;
    }
}
