/*
 * Holds the configuration of one switch-like element as plain fields behind read/write properties
 * with no logic. Three parallel groups cover the Vorspitze, SchenkelLinks and SchenkelRechts
 * sides, each with a PointF array, a Show…GfmSymbol flag and a SupportGfm… flag. Nothing links the
 * members of a group, so whoever fills the object must keep each side consistent. The members it
 * shares with KreuzungsDataprovider, such as Stellbefehl, IsAzGfm, position, EstwStellbefehl,
 * WeicheMountDirection, Name and IsEstwSimulation, carry the same names there.
 */
using System;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Serializable but, unlike the other providers, not sealed. A subclass can add members, but
    /// since the properties are not virtual it cannot change how these values are stored or
    /// returned.
    /// </summary>
    [Serializable]
    public class WeichenDataprovider : IWeichenDataprovider
    {
        private string m_Stellbefehl;
        private bool m_bIsAzGfm;
        private bool m_bIsStrecke;
        private bool m_bIsSelbstblock;

        /// <summary>
        /// The getters return, and the setters keep, the caller's array reference without copying,
        /// so element changes made on either side show up here. All three arrays start null.
        /// </summary>
        private PointF[] m_WeichenVorspitze;
        private PointF[] m_WeichenVorSchenkelLinks;
        private PointF[] m_WeichenVorSchenkelRechts;

        /// <summary>
        /// The show flags start false while the three support flags below start true. A new
        /// instance therefore has every support flag true and every show flag false.
        /// </summary>
        private bool m_bShowWeichenVorspitzeGfmSymbol;
        private bool m_bShowWeichenVorSchenkelRechtsGfmSymbol;
        private bool m_bShowWeichenVorSchenkelLinksGfmSymbol;
        private bool m_bSupportGfmWeichenSpitze = true;
        private bool m_bSupportGfmWeichenVorSchenkelLinks = true;
        private bool m_bSupportGfmWeichenVorSchenkelRechts = true;

        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;

        private string m_strEstwStellbefehl;
        /// <summary>
        /// Left at MountDirection's zero value until set.
        /// </summary>
        private MountDirection m_MountDirection;

        private string m_strName;
        private bool m_bIsEstwSimulation;
        /// <summary>
        /// Stored unchanged with no check, so all 64 bits of the ulong pass through; a new instance
        /// holds 0.
        /// </summary>
        private ulong m_AvailablePositions;
        /// <summary>
        /// IsDrehscheibe and IsSchiebebuehne are independent flags: nothing stops both being true
        /// at once, and neither affects AvailablePositions.
        /// </summary>
        private bool m_IsDrehscheibe;
        private bool m_IsSchiebebuehne;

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

        public bool IsSelbstblock
        {
            get { return m_bIsSelbstblock; }
            set { m_bIsSelbstblock = value; }
        }

        public PointF[] WeichenVorspitze
        {
            get { return m_WeichenVorspitze; }
            set { m_WeichenVorspitze = value; }
        }

        public PointF[] WeichenVorSchenkelLinks
        {
            get { return m_WeichenVorSchenkelLinks; }
            set { m_WeichenVorSchenkelLinks = value; }
        }

        public PointF[] WeichenVorSchenkelRechts
        {
            get { return m_WeichenVorSchenkelRechts; }
            set { m_WeichenVorSchenkelRechts = value; }
        }

        public bool ShowWeichenVorspitzeGfmSymbol
        {
            get { return m_bShowWeichenVorspitzeGfmSymbol; }
            set { m_bShowWeichenVorspitzeGfmSymbol = value; }
        }

        public bool ShowWeichenVorSchenkelRechtsGfmSymbol
        {
            get { return m_bShowWeichenVorSchenkelRechtsGfmSymbol; }
            set { m_bShowWeichenVorSchenkelRechtsGfmSymbol = value; }
        }

        public bool ShowWeichenVorSchenkelLinksGfmSymbol
        {
            get { return m_bShowWeichenVorSchenkelLinksGfmSymbol; }
            set { m_bShowWeichenVorSchenkelLinksGfmSymbol = value; }
        }

        public bool SupportGfmWeichenSpitze
        {
            get { return m_bSupportGfmWeichenSpitze; }
            set { m_bSupportGfmWeichenSpitze = value; }
        }

        public bool SupportGfmWeichenVorSchenkelLinks
        {
            get { return m_bSupportGfmWeichenVorSchenkelLinks; }
            set { m_bSupportGfmWeichenVorSchenkelLinks = value; }
        }

        public bool SupportGfmWeichenVorSchenkelRechts
        {
            get { return m_bSupportGfmWeichenVorSchenkelRechts; }
            set { m_bSupportGfmWeichenVorSchenkelRechts = value; }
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

        public ulong AvailablePositions
        {
            get { return m_AvailablePositions; }
            set { m_AvailablePositions = value; }
        }

        public bool IsDrehscheibe
        {
            get { return m_IsDrehscheibe; }
            set { m_IsDrehscheibe = value; }
        }

        public bool IsSchiebebuehne
        {
            get { return m_IsSchiebebuehne; }
            set { m_IsSchiebebuehne = value; }
        }
    }
}
