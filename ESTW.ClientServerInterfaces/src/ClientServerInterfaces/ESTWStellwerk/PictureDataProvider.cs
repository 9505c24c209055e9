/*
 * Holds a picture element's position, identifiers, text, file path and raw bytes, plus a flag that
 * the PathFileName and Text setters raise when the content changes. Nothing here clears the flag
 * again; only an explicit assignment to IsPictureChanged resets it.
 */
namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [System.Serializable()]
    public sealed class PictureDataProvider : IPictureChangeProvider
    {
        private int m_xPos;
        private int m_yPos;
        private string m_strEstwStellbefehl;
        private string m_strName;
        private string m_Id;
        private string m_Text;
        private bool m_bIsPictureChanged;
        private string m_PathFileName;
        private byte[] m_PictureBytes;

        /// <summary>
        /// Returns true whatever the ID is.
        /// </summary>
        public bool IsUniqueId()
        {
            return true;
        }

        public string ID
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string PathFileName
        {
            get { return m_PathFileName; }
            // Any change, including to or from null, sets the flag; assigning the same path leaves
            // it as it was.
            set { if (m_PathFileName != value) { IsPictureChanged = true; m_PathFileName = value; } }
        }

        public string Text
        {
            get { return m_Text; }
            // Raises the flag only when a non-empty text is replaced. Setting "A" over a null text
            // marks nothing, but setting "B" afterwards does.
            set { if(m_Text != value){ if (!string.IsNullOrEmpty(m_Text)){ IsPictureChanged = true; } m_Text = value;} }
        }

        public bool IsPictureChanged
        {
            get { return m_bIsPictureChanged; }
            set { m_bIsPictureChanged = value; }
        }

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

        /// <summary>
        /// Stellbefehl is not stored: it reads null and ignores assignments.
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

        public byte[] PictureBytes 
        {
            get { return m_PictureBytes; }
            set { m_PictureBytes = value; }
        }
    }
}
