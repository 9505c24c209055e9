/*
 * Holds one serializable set of values behind IBueDataprovider: position, Winkel, Name, KmText,
 * several command strings, four BueType values, four PointF arrays, SchrankenTyp and per-Gleis
 * flags. Each property reads and writes one private field with no checks, so the class only
 * carries data; it computes nothing and enforces no link between related values. Fields for Gleis1
 * and Gleis2 are kept side by side and are stored whatever IsZweigleisig says.
 */
using System;

using System.Drawing;

#region Using-ESTW
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion  Using-ESTW

#region NamespaceDeclaration

namespace ESTW.Stellwerk
{
#endregion NamespaceDeclaration

    /// <summary>
    /// Serializable includes every field below, PointF arrays too, so changing a field's name or
    /// type changes what is serialized.
    /// </summary>
    [Serializable]
    public sealed class BueDataprovider : IBueDataprovider
    {
        #region Member

        #region public Members
        #endregion public Members

        #region private Members
        private int m_xPos;
        private int m_yPos;

        private int m_Winkel;

        private string m_strName;
 
        /// <summary>
        /// Has no access modifier, which in C# makes it private like its neighbours; the
        /// Stellbefehl property reads and writes it.
        /// </summary>
        string m_Stellbefehl;

        private string m_StellbefehlGleis1;
        private string m_StellbefehlGleis2;

        private string m_KmText;

        /// <summary>
        /// Two pairs, 1Nach2/2Nach1 and 3Nach4/4Nach3, each stored on its own; the class sets no
        /// relation between them, and each enum starts at its zero value until set.
        /// </summary>
        private BueType m_bueType1Nach2;
        private BueType m_bueType2Nach1;
        private BueType m_bueType3Nach4;
        private BueType m_bueType4Nach3;

        /// <summary>
        /// Held by reference: the setter keeps the caller's array and the getter hands back that
        /// same array, so editing an element afterwards changes what every reader sees; all four
        /// start null.
        /// </summary>
        private PointF[] m_ConnectionPoints1;
        private PointF[] m_ConnectionPoints2;
        private PointF[] m_ConnectionPoints3;
        private PointF[] m_ConnectionPoints4;

        private bool m_bIsSelbstblockGleis1;
        private bool m_bIsSelbstblockGleis2;

        /// <summary>
        /// Starts at the SchrankenType value whose underlying number is zero until SchrankenTyp is
        /// set.
        /// </summary>
        private SchrankenType m_SchrankenType;

        private bool m_bSupportGfmGleis1;
        private bool m_bSupportGfmGleis2;

        private string m_strEstwStellbefehl;

        /// <summary>
        /// Starts false; no property reads it, so the Gleis2 fields keep their values whether it is
        /// true or false.
        /// </summary>
        private bool m_bIsZweigleisig;

        private bool m_bIsEstwSimulation;

        private bool m_bIsStrecke;

        private bool m_FahrstrassenKontextMenueGleis1;
        private bool m_FahrstrassenKontextMenueGleis2;

        private bool m_bAutomatischFreimelden;

        #endregion private Members

        #endregion Member

        #region Properties

        #region public Properties


        public bool IsStrecke { get { return m_bIsStrecke; } set { m_bIsStrecke = value; } }

        public bool AutomatischFreimelden { get { return m_bAutomatischFreimelden; } set { m_bAutomatischFreimelden = value; } }


        public bool FahrstrassenKontextMenueGleis1 { get { return m_FahrstrassenKontextMenueGleis1; } set { m_FahrstrassenKontextMenueGleis1 = value; } }
        public bool FahrstrassenKontextMenueGleis2 { get { return m_FahrstrassenKontextMenueGleis2; } set { m_FahrstrassenKontextMenueGleis2 = value; } }

        
        public int XPos { get { return m_xPos; } set { m_xPos = value; } }
        public int YPos  { get { return m_yPos; } set { m_yPos = value; } }

        public int Winkel { get { return m_Winkel; } set { m_Winkel = value; } }

        public string Name { get { return m_strName; } set { m_strName = value; } }



        public bool IsEstwSimulation { get { return m_bIsEstwSimulation; } set { m_bIsEstwSimulation = value; } }

        public bool IsSelbstblockGleis1 { get { return m_bIsSelbstblockGleis1; } set { m_bIsSelbstblockGleis1 = value; } }

        public bool IsSelbstblockGleis2 { get { return m_bIsSelbstblockGleis2; } set { m_bIsSelbstblockGleis2 = value; } }


        public SchrankenType SchrankenTyp { get { return m_SchrankenType; } set { m_SchrankenType = value; } }

        /// <summary>
        /// Stellbefehl and EstwStellbefehl are separate fields, as are the two Gleis commands;
        /// setting one never touches another.
        /// </summary>
        public string Stellbefehl { get { return m_Stellbefehl; } set { m_Stellbefehl = value; } }

        public string EstwStellbefehl { get { return m_strEstwStellbefehl; } set { m_strEstwStellbefehl = value; } }

        public string StellbefehlGleis1 { get { return m_StellbefehlGleis1; } set { m_StellbefehlGleis1 = value; } }
        public string StellbefehlGleis2 { get { return m_StellbefehlGleis2; } set { m_StellbefehlGleis2 = value; } }

        public string KmText { get { return m_KmText; } set { m_KmText = value; } }


        public BueType BueType1Nach2 { get { return m_bueType1Nach2; } set { m_bueType1Nach2 = value; } }
        public BueType BueType2Nach1 { get { return m_bueType2Nach1; } set { m_bueType2Nach1 = value; } }

        public BueType BueType3Nach4 { get { return m_bueType3Nach4; } set { m_bueType3Nach4 = value; } }
        public BueType BueType4Nach3 { get { return m_bueType4Nach3; } set { m_bueType4Nach3 = value; } }

        public bool SupportGfmGleis1 { get { return m_bSupportGfmGleis1; } set { m_bSupportGfmGleis1 = value; } }
        public bool SupportGfmGleis2 { get { return m_bSupportGfmGleis2; } set { m_bSupportGfmGleis2 = value; } }



        public PointF[] ConnectionPoints1 { get { return m_ConnectionPoints1; } set { m_ConnectionPoints1 = value; } }
        public PointF[] ConnectionPoints2 { get { return m_ConnectionPoints2; } set { m_ConnectionPoints2 = value; } }
        public PointF[] ConnectionPoints3 { get { return m_ConnectionPoints3; } set { m_ConnectionPoints3 = value; } }
        public PointF[] ConnectionPoints4 { get { return m_ConnectionPoints4; } set { m_ConnectionPoints4 = value; } }


        /// <summary>
        /// Only stores the flag; nothing here clears or hides the Gleis2 values when it is false.
        /// </summary>
        public bool IsZweigleisig { get { return m_bIsZweigleisig; } set { m_bIsZweigleisig = value; } }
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
