/*
 * Holds one serializable set of values behind IBfDataprovider: X/Y position, Winkel, two command
 * strings, Name, Text, TextColor, BhfNr and three Support flags. Most properties are plain get/set
 * pairs over private fields with no checks, so whatever a caller assigns is returned unchanged. Id
 * and IsTextChanged are read-only and are derived rather than stored.
 */
using System;




#region Using-ESTW


using ESTW.ClientServerInterfaces.ESTWStellwerk;
#endregion  Using-ESTW


#region NamespaceDeclaration

namespace ESTW.Stellwerk
{
#endregion NamespaceDeclaration

    /// <summary>
    /// Serializable covers every instance field, including m_strText and its starting value, so
    /// renaming or retyping a field changes what is serialized.
    /// </summary>
    [Serializable]
    public sealed class BfDataprovider : IBfDataprovider
    {
        #region Member

        #region public Members
        #endregion public Members

        #region private Members

        private string m_Stellbefehl;
        private string m_BhfNr;
        /// <summary>
        /// Both flags, like m_bSupportBhfMenu, start false on a new instance until a caller sets
        /// them.
        /// </summary>
        private bool m_bSupportZl;
        private bool m_bSupportSb;

        private int m_xPos;
        private int m_yPos;

        private int m_Winkel;

        private string m_strEstwStellbefehl;

        private string m_strName;

        private EstwColor m_Farbe;

        private bool m_bSupportBhfMenu;
        #endregion private Members

        #endregion Member

        #region Properties

        #region public Properties

        public int XPos { get { return m_xPos; } set { m_xPos = value; } }
        public int YPos { get { return m_yPos; } set { m_yPos = value; } }

        public int Winkel { get { return m_Winkel; } set { m_Winkel = value; } }

        public string EstwStellbefehl { get { return m_strEstwStellbefehl; } set { m_strEstwStellbefehl = value; } }

        public string Name { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        /// Starts as an empty string rather than null, so Text reads non-null until a caller
        /// assigns null.
        /// </summary>
        private string m_strText = "";
        public string Text { get { return m_strText; } set { m_strText = value; } }


        /// <summary>
        /// Fixed at false with no setter; assigning Text does not change it.
        /// </summary>
        public bool IsTextChanged { get { return false; } }

        /// <summary>
        /// Has no field of its own: it returns the same m_strName as Name, so setting Name also
        /// changes Id.
        /// </summary>
        public string Id { get { return m_strName; } }

        public EstwColor TextColor { get { return m_Farbe; } set { m_Farbe = value; } }

        public bool SupportBhfMenu { get { return m_bSupportBhfMenu; } set { m_bSupportBhfMenu = value; } }

        public string BhfNr { get { return m_BhfNr; } set { m_BhfNr = value; } }

        public string Stellbefehl { get { return m_Stellbefehl; } set { m_Stellbefehl = value; } }
        public bool SupportZl { get { return m_bSupportZl; } set { m_bSupportZl = value; } }
        public bool SupportSb { get { return m_bSupportSb; } set { m_bSupportSb = value; } }
        #endregion public Properties

        #endregion Properties

        #region Construction


        #endregion Construction

        #region Methods
        #region public Methods
        #endregion public Methods

        #region private Methods
        #endregion private Methods

        #endregion Methods

    }
}
