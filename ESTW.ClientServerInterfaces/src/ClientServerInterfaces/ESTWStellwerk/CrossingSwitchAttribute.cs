/*
 * Holds the state of one crossing switch element as a serializable value bag. It stores a marker
 * string, two illumination values, a select brush, an overlay colour and byte-backed flags, most
 * of them in pairs whose names end AB_A and CD_B. Each bool property is stored as a byte that its
 * setter writes as 1 or 0 and its getter reads as true only when it equals 1. Clone hands the
 * instance to a private constructor. That constructor first passes EstwStellbefehl, Stellbefehl
 * and ObjType to the base class's SetValues, then copies every other value through the
 * ICrossingSwitchAttribute interface.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Spezifische Attribute für Kreuzungsweichen.
    /// </summary>
    [Serializable]
    public sealed class CrossingSwitchAttribute : ObjectAttribute, ICrossingSwitchAttribute
    {
        /// <summary>
        /// Marker text; null is accepted and is shared by reference with any copy.
        /// </summary>
        private string m_Merker;
        /// <summary>
        /// Each byte flag from here holds 0 or 1 while it is set through its property. The AB_A and
        /// CD_B members of a pair are separate fields, and nothing in this class keeps them
        /// exclusive, so both may read true at once.
        /// </summary>
        private byte m_AufgefahrenAB_A;
        private byte m_AufgefahrenCD_B;
        /// <summary>
        /// Illumination and OverlaySwitchIllumination share the type KreuzungsweichenAusleuchtung
        /// but are stored and copied separately; neither is derived from the other.
        /// </summary>
        private KreuzungsweichenAusleuchtung m_Illumination;
        private SelectStateBrushType m_SelectStateBrush;
        private EstwColor m_OverlayColor;
        private KreuzungsweichenAusleuchtung m_OverlaySwitchIllumination;
        /// <summary>
        /// A single flag, not split into AB_A and CD_B.
        /// </summary>
        private byte m_ChangePositionProtection;
        private byte m_ChangePositionRequestAB_A;
        private byte m_ChangePositionRequestCD_B;
        private byte m_DeliversFlankprotectionAB_A;
        private byte m_DeliversFlankprotectionCD_B;
        /// <summary>
        /// These five flags (occupancy, road protection, overlay, select and Weichenlaufkette) are
        /// one byte each for the whole element, unlike the paired flags around them.
        /// </summary>
        private byte m_OccupyStatus;
        private byte m_RoadProtection;
        private byte m_ShowOverlay;
        private byte m_ShowSelectState;
        private byte m_ShowWeichenlaufkette;
        private byte m_TakesFlankprotectionAB_A;
        private byte m_TakesFlankprotectionCD_B;
        /// <summary>
        /// Also unpaired. The two route flags are kept apart, so an element may be in one, both or
        /// neither.
        /// </summary>
        private byte m_UsedByArrangeRailway;
        private byte m_UsedByCompleteRailway;
        private byte m_VerschlussAB_A;
        private byte m_VerschlussCD_B;
        private byte m_WeichenueberwachungAB_A;
        private byte m_WeichenueberwachungCD_B;

        ///<summary>Konstruktor</summary>
        public CrossingSwitchAttribute()
        {
        }

        ///<summary>Konstruktor, wird zum tiefen Kopieren benötigt.</summary>
        private CrossingSwitchAttribute(ICrossingSwitchAttribute copyObject)
        {
            // Base values go to SetValues before this class's fields. A null copyObject throws
            // NullReferenceException here. Only Clone calls this constructor, with this as the
            // source.
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            // Marker, illumination, brush and colour values are written straight to their fields;
            // the rest go through properties.
            m_Merker = copyObject.Merker;
            // Bool values pass through the setters, which write them back as bytes. For example, a
            // source whose AufgefahrenAB_A reads true and AufgefahrenCD_B reads false gives the
            // copy bytes 1 and 0.
            AufgefahrenAB_A = copyObject.AufgefahrenAB_A;
            AufgefahrenCD_B = copyObject.AufgefahrenCD_B;
            m_Illumination = copyObject.Illumination;
            m_SelectStateBrush = copyObject.SelectStateBrush;
            m_OverlayColor = copyObject.OverlayColor;
            m_OverlaySwitchIllumination = copyObject.OverlaySwitchIllumination;
            ChangePositionProtection = copyObject.ChangePositionProtection;
            ChangePositionRequestAB_A = copyObject.ChangePositionRequestAB_A;
            ChangePositionRequestCD_B = copyObject.ChangePositionRequestCD_B;
            DeliversFlankprotectionAB_A = copyObject.DeliversFlankprotectionAB_A;
            DeliversFlankprotectionCD_B = copyObject.DeliversFlankprotectionCD_B;
            OccupyStatus = copyObject.OccupyStatus;
            RoadProtection = copyObject.RoadProtection;
            ShowOverlay = copyObject.ShowOverlay;
            ShowSelectState = copyObject.ShowSelectState;
            ShowWeichenlaufkette = copyObject.ShowWeichenlaufkette;

            // Remaining flags; after the last one, every field declared in this class has been
            // filled from copyObject.
            TakesFlankprotectionAB_A = copyObject.TakesFlankprotectionAB_A;
            TakesFlankprotectionCD_B = copyObject.TakesFlankprotectionCD_B;
            UsedByArrangeRailway = copyObject.UsedByArrangeRailway;
            UsedByCompleteRailway = copyObject.UsedByCompleteRailway;
            VerschlussAB_A = copyObject.VerschlussAB_A;
            VerschlussCD_B = copyObject.VerschlussCD_B;
            WeichenueberwachungAB_A = copyObject.WeichenueberwachungAB_A;
            WeichenueberwachungCD_B = copyObject.WeichenueberwachungCD_B;
        }

        /// <summary>
        /// Merker
        /// </summary>
        public string Merker
        {
            // Returns the last stored string unchanged, null included.
            get { return m_Merker; }
            set { m_Merker = value; }
        }

        /// <summary>
        /// Gleichlage
        /// </summary>
        public bool AufgefahrenAB_A
        {
            // True only for a stored 1; 0 and any other byte, such as 2 from serialized data, read
            // as false.
            get { return m_AufgefahrenAB_A == 1; }
            set
            {
                // Writes 1 for true and 0 for false, the only two values the getter distinguishes.
                if (value == true)
                    m_AufgefahrenAB_A = 1;
                else
                    m_AufgefahrenAB_A = 0;
            }
        }

        /// <summary>
        /// Gegenlage
        /// </summary>
        public bool AufgefahrenCD_B
        {
            get { return m_AufgefahrenCD_B == 1; }
            set
            {
                if (value == true)
                    m_AufgefahrenCD_B = 1;
                else
                    m_AufgefahrenCD_B = 0;
            }
        }

        /// <summary>
        /// Beleuchtet bei Gegenlage
        /// </summary>
        public KreuzungsweichenAusleuchtung Illumination
        {
            // Stored and returned as is; the copy constructor bypasses this property and writes
            // m_Illumination directly.
            get { return m_Illumination; }
            set { m_Illumination = value; }
        }

        /// <summary>
        /// Farbe wie das Objekt im Selektierungszustand angezeigt werden soll.
        /// </summary>
        public SelectStateBrushType SelectStateBrush
        {
            get { return m_SelectStateBrush; }
            set { m_SelectStateBrush = value; }
        }

        /// <summary>
        /// Line overlay color.
        /// </summary>
        public EstwColor OverlayColor
        {
            // Stored as is; the copy constructor writes m_OverlayColor directly.
            get { return m_OverlayColor; }
            set { m_OverlayColor = value; }
        }

        /// <summary>
        /// Liniendecker
        /// </summary>
        public KreuzungsweichenAusleuchtung OverlaySwitchIllumination
        {
            get { return m_OverlaySwitchIllumination; }
            set { m_OverlaySwitchIllumination = value; }
        }

        /// <summary>
        /// verhindert die Umstellung der Weiche.
        /// </summary>
        public bool ChangePositionProtection
        {
            // One flag for the whole switch, read as true only when its byte is 1.
            get { return m_ChangePositionProtection == 1; }
            set
            {
                if (value == true)
                    m_ChangePositionProtection = 1;
                else
                    m_ChangePositionProtection = 0;
            }
        }

        /// <summary>
        /// Stellbefehl in Gleichlage bekommt.
        /// </summary>
        public bool ChangePositionRequestAB_A
        {
            // Independent of ChangePositionRequestCD_B; setting one leaves the other as it was.
            get { return m_ChangePositionRequestAB_A == 1; }
            set
            {
                if (value == true)
                    m_ChangePositionRequestAB_A = 1;
                else
                    m_ChangePositionRequestAB_A = 0;
            }
        }

        /// <summary>
        /// Stellbefehl in Gegenlage bekommt.
        /// </summary>
        public bool ChangePositionRequestCD_B
        {
            get { return m_ChangePositionRequestCD_B == 1; }
            set
            {
                if (value == true)
                    m_ChangePositionRequestCD_B = 1;
                else
                    m_ChangePositionRequestCD_B = 0;
            }
        }

        /// <summary>
        /// Flankenschutz liefern wenn in Gleichlage.
        /// </summary>
        public bool DeliversFlankprotectionAB_A
        {
            // The Delivers and Takes flank-protection flags are four separate bytes; setting
            // DeliversFlankprotectionAB_A changes none of the others.
            get { return m_DeliversFlankprotectionAB_A == 1; }
            set
            {
                if (value == true)
                    m_DeliversFlankprotectionAB_A = 1;
                else
                    m_DeliversFlankprotectionAB_A = 0;
            }
        }

        /// <summary>
        /// Flankenschutz liefern wenn in Gegenlage.
        /// </summary>
        public bool DeliversFlankprotectionCD_B
        {
            get { return m_DeliversFlankprotectionCD_B == 1; }
            set
            {
                if (value == true)
                    m_DeliversFlankprotectionCD_B = 1;
                else
                    m_DeliversFlankprotectionCD_B = 0;
            }
        }

        /// <summary>
        /// Besetzt
        /// </summary>
        public bool OccupyStatus
        {
            // Same encoding as the paired flags, but with a single byte for the element.
            get { return m_OccupyStatus == 1; }
            set
            {
                if (value == true)
                    m_OccupyStatus = 1;
                else
                    m_OccupyStatus = 0;
            }
        }

        /// <summary>
        /// Rueckblocker
        /// </summary>
        public bool RoadProtection
        {
            get { return m_RoadProtection == 1; }
            set
            {
                if (value == true)
                    m_RoadProtection = 1;
                else
                    m_RoadProtection = 0;
            }
        }

        /// <summary>
        /// Die Liniendeckvorgang ist sichtbar.
        /// </summary>
        public bool ShowOverlay
        {
            // Whether the overlay is shown is kept apart from its colour in m_OverlayColor;
            // clearing ShowOverlay leaves the colour unchanged.
            get { return m_ShowOverlay == 1; }
            set
            {
                if (value == true)
                    m_ShowOverlay = 1;
                else
                    m_ShowOverlay = 0;
            }
        }

        /// <summary>
        /// Die Kreuzung ist im Selektionzustand.
        /// </summary>
        public bool ShowSelectState
        {
            get { return m_ShowSelectState == 1; }
            set
            {
                if (value == true)
                    m_ShowSelectState = 1;
                else
                    m_ShowSelectState = 0;
            }
        }

        /// <summary>
        /// Weichenlaufkette wird angezeigt. Alle Elemente in der Weichenlaufkette haben diese Eigenschaft gesetzt.
        /// </summary>
        public bool ShowWeichenlaufkette
        {
            // Setting this on one element changes only that element's byte; this class does not
            // reach the other elements of the Weichenlaufkette.
            get { return m_ShowWeichenlaufkette == 1; }
            set
            {
                if (value == true)
                    m_ShowWeichenlaufkette = 1;
                else
                    m_ShowWeichenlaufkette = 0;
            }
        }

        /// <summary>
        /// Flankenschutz bekommen wenn in Gleichlage.
        /// </summary>
        public bool TakesFlankprotectionAB_A
        {
            // Stored like DeliversFlankprotectionAB_A: its own byte, 1 for true and 0 for false.
            get { return m_TakesFlankprotectionAB_A == 1; }
            set
            {
                if (value == true)
                    m_TakesFlankprotectionAB_A = 1;
                else
                    m_TakesFlankprotectionAB_A = 0;
            }
        }

        /// <summary>
        /// Flankenschutz bekommen wenn in Gegenlage.
        /// </summary>
        public bool TakesFlankprotectionCD_B
        {
            get { return m_TakesFlankprotectionCD_B == 1; }
            set
            {
                if (value == true)
                    m_TakesFlankprotectionCD_B = 1;
                else
                    m_TakesFlankprotectionCD_B = 0;
            }
        }

        /// <summary>
        /// Diese Kreuzung ist in der Fahrstraße einbezogen.
        /// </summary>
        public bool UsedByArrangeRailway
        {
            get { return m_UsedByArrangeRailway == 1; }
            set
            {
                if (value == true)
                    m_UsedByArrangeRailway = 1;
                else
                    m_UsedByArrangeRailway = 0;
            }
        }

        /// <summary>
        /// Diese Kreuzung ist in der Zugstraße einbezogen.
        /// </summary>
        public bool UsedByCompleteRailway
        {
            get { return m_UsedByCompleteRailway == 1; }
            set
            {
                if (value == true)
                    m_UsedByCompleteRailway = 1;
                else
                    m_UsedByCompleteRailway = 0;
            }
        }

        /// <summary>
        /// Umzustellende Kreuzung ist in Gleichlage verschlossen.
        /// </summary>
        public bool VerschlussAB_A
        {
            // VerschlussAB_A and VerschlussCD_B are separate bytes; nothing here ties them to the
            // Aufgefahren or ChangePositionRequest flags.
            get { return m_VerschlussAB_A == 1; }
            set
            {
                if (value == true)
                    m_VerschlussAB_A = 1;
                else
                    m_VerschlussAB_A = 0;
            }
        }

        /// <summary>
        /// Umzustellende Kreuzung ist in Gegenlage verschlossen.
        /// </summary>
        public bool VerschlussCD_B
        {
            get { return m_VerschlussCD_B == 1; }
            set
            {
                if (value == true)
                    m_VerschlussCD_B = 1;
                else
                    m_VerschlussCD_B = 0;
            }
        }

        /// <summary>
        /// Weichenüberwachung in A-B.
        /// </summary>
        public bool WeichenueberwachungAB_A
        {
            // Last of the paired flags, stored as one byte per side like the others.
            get { return m_WeichenueberwachungAB_A == 1; }
            set
            {
                if (value == true)
                    m_WeichenueberwachungAB_A = 1;
                else
                    m_WeichenueberwachungAB_A = 0;
            }
        }

        /// <summary>
        /// Weichenüberwachung in C-D.
        /// </summary>
        public bool WeichenueberwachungCD_B
        {
            get { return m_WeichenueberwachungCD_B == 1; }
            set
            {
                if (value == true)
                    m_WeichenueberwachungCD_B = 1;
                else
                    m_WeichenueberwachungCD_B = 0;
            }
        }

        /// <summary>
        /// Die Methode erstellt eine identische Kopie vom Objekt und gibt sie zurück.
        /// </summary>
        public override object Clone()
        {
            // Builds the copy through the private constructor with this as the source. Flags and
            // the marker string are then held per object, so later changes to either do not show
            // in the other. The result is typed object, so callers cast it back to
            // CrossingSwitchAttribute.
            CrossingSwitchAttribute copy = new CrossingSwitchAttribute(this);
            return copy;
        }
    }
}
