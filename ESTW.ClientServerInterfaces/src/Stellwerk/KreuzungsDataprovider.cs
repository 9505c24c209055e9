/*
 * Holds the configuration of one crossing element as plain fields behind pass-through properties,
 * with no logic beyond storage. Four numbered groups run in parallel, each made of a PointF array,
 * a ShowWeichenVor…GfmSymbol flag and a SupportGfmStrang flag. Nothing ties these together, so
 * keeping one number's array and flags consistent is left to whoever fills the object. Unlike the
 * other fields, CrossingSwitchtype, EkwTyp and the four SupportGfmStrang flags start with explicit
 * non-default values.
 */
using System;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Serializable and sealed. Under formatter-based serialization the private field names and
    /// types are the stored shape, so changing them breaks reading older serialized instances.
    /// </summary>
    [Serializable]
    public sealed class KreuzungsDataprovider : IKreuzungsDataprovider
    {
        private bool m_bIsSelbstblock;
        private string m_Stellbefehl;
        private bool m_bIsAzGfm;
        private bool m_bIsStrecke;

        /// <summary>
        /// The getters hand out, and the setters keep, the very array reference passed in, with no
        /// copy. Writing an element through a reference taken from the getter, or still held after
        /// calling the setter, changes what this object returns. Each array is null until assigned.
        /// </summary>
        private PointF[] m_KreuzungVorSchenkel1;
        private PointF[] m_KreuzungVorSchenkel2;
        private PointF[] m_KreuzungVorSchenkel3;
        private PointF[] m_KreuzungVorSchenkel4;

        /// <summary>
        /// These default to false, so no symbol flag is on for a new instance even though the
        /// matching SupportGfmStrang flags below start true.
        /// </summary>
        private bool m_bShowWeichenVorSchenkel1GfmSymbol;
        private bool m_bShowWeichenVorSchenkel2GfmSymbol;
        private bool m_bShowWeichenVorSchenkel3GfmSymbol;
        private bool m_bShowWeichenVorSchenkel4GfmSymbol;

        /// <summary>
        /// IsKreuzungsweiche is independent of CrossingSwitchtype and EkwTyp. Setting it changes
        /// neither, and those two keep their initial values whatever it holds.
        /// </summary>
        private bool m_bIsKreuzungsweiche;

        /// <summary>
        /// A plain int with no range check: a new instance reports 0, and negative values are
        /// accepted as given.
        /// </summary>
        private int m_DriveCount;
        /// <summary>
        /// Initialised to DKW rather than the enum's zero value, so a fresh instance already
        /// reports DKW even if nothing set the property.
        /// </summary>
        private KreuzungsweichenTyp m_CrossingSwitchtype = KreuzungsweichenTyp.DKW;
        private bool m_bShowTextOnRightSide;
        /// <summary>
        /// Likewise starts at AbzweigA instead of the enum's zero value.
        /// </summary>
        private EkwType m_ekwTyp = EkwType.AbzweigA;

        /// <summary>
        /// All four start true and stay so until a caller explicitly sets one to false.
        /// </summary>
        private bool m_bSupportGfmStrang1 = true;
        private bool m_bSupportGfmStrang2 = true;
        private bool m_bSupportGfmStrang3 = true;
        private bool m_bSupportGfmStrang4 = true;

        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;

        private string m_strEstwStellbefehl;
        /// <summary>
        /// Exposed as WeicheMountDirection, the same property name WeichenDataprovider uses. It
        /// stays at the enum's zero value until set.
        /// </summary>
        private MountDirection m_MountDirection;

        private string m_strName;
        private bool m_bIsEstwSimulation;

        public bool IsSelbstblock
        {
            get { return m_bIsSelbstblock; }
            set { m_bIsSelbstblock = value; }
        }

        public string Stellbefehl
        {
            get { return m_Stellbefehl; }
            set { m_Stellbefehl = value; }
        }

        public bool IsAzGfm
        {
            get { return m_bIsAzGfm; }
            set { m_bIsAzGfm = value; }
        }

        public bool IsStrecke
        {
            get { return m_bIsStrecke; }
            set { m_bIsStrecke = value; }
        }

        public PointF[] KreuzungVorSchenkel1
        {
            get { return m_KreuzungVorSchenkel1; }
            set { m_KreuzungVorSchenkel1 = value; }
        }

        public PointF[] KreuzungVorSchenkel2
        {
            get { return m_KreuzungVorSchenkel2; }
            set { m_KreuzungVorSchenkel2 = value; }
        }

        public PointF[] KreuzungVorSchenkel3
        {
            get { return m_KreuzungVorSchenkel3; }
            set { m_KreuzungVorSchenkel3 = value; }
        }

        public PointF[] KreuzungVorSchenkel4
        {
            get { return m_KreuzungVorSchenkel4; }
            set { m_KreuzungVorSchenkel4 = value; }
        }

        public bool ShowWeichenVorSchenkel1GfmSymbol
        {
            get { return m_bShowWeichenVorSchenkel1GfmSymbol; }
            set { m_bShowWeichenVorSchenkel1GfmSymbol = value; }
        }

        public bool ShowWeichenVorSchenkel2GfmSymbol
        {
            get { return m_bShowWeichenVorSchenkel2GfmSymbol; }
            set { m_bShowWeichenVorSchenkel2GfmSymbol = value; }
        }

        public bool ShowWeichenVorSchenkel3GfmSymbol
        {
            get { return m_bShowWeichenVorSchenkel3GfmSymbol; }
            set { m_bShowWeichenVorSchenkel3GfmSymbol = value; }
        }

        public bool ShowWeichenVorSchenkel4GfmSymbol
        {
            get { return m_bShowWeichenVorSchenkel4GfmSymbol; }
            set { m_bShowWeichenVorSchenkel4GfmSymbol = value; }
        }

        public bool IsKreuzungsweiche
        {
            get { return m_bIsKreuzungsweiche; }
            set { m_bIsKreuzungsweiche = value; }
        }

        public int DriveCount
        {
            get { return m_DriveCount; }
            set { m_DriveCount = value; }
        }

        public KreuzungsweichenTyp CrossingSwitchtype
        {
            get { return m_CrossingSwitchtype; }
            set { m_CrossingSwitchtype = value; }
        }

        public bool ShowTextOnRightSide
        {
            get { return m_bShowTextOnRightSide; }
            set { m_bShowTextOnRightSide = value; }
        }

        public EkwType EkwTyp
        {
            get { return m_ekwTyp; }
            set { m_ekwTyp = value; }
        }

        public bool SupportGfmStrang1
        {
            get { return m_bSupportGfmStrang1; }
            set { m_bSupportGfmStrang1 = value; }
        }

        public bool SupportGfmStrang2
        {
            get { return m_bSupportGfmStrang2; }
            set { m_bSupportGfmStrang2 = value; }
        }

        public bool SupportGfmStrang3
        {
            get { return m_bSupportGfmStrang3; }
            set { m_bSupportGfmStrang3 = value; }
        }

        public bool SupportGfmStrang4
        {
            get { return m_bSupportGfmStrang4; }
            set { m_bSupportGfmStrang4 = value; }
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

        public MountDirection WeicheMountDirection
        {
            get { return m_MountDirection; }
            set { m_MountDirection = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public bool IsEstwSimulation
        {
            get { return m_bIsEstwSimulation; }
            set { m_bIsEstwSimulation = value; }
        }
    }
}
