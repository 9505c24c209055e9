/*
 * Holds the state of one Bue element as a serializable value bag. It stores display values
 * (overlay colour and select brush), per-track flags in Gleis1/Gleis2 pairs, further flags, a
 * BueState, two marker strings and an Einschaltgrund. Every bool property is kept in a private
 * byte: its setter writes 1 or 0, and its getter reads true only when the byte equals 1. Clone
 * passes the instance to a private constructor. That constructor first hands EstwStellbefehl,
 * Stellbefehl and ObjType to the base class's SetValues, then copies every remaining value through
 * the IBueAttribute interface, so the copy carries the source's values.
 */
using System;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    /// <summary>
    /// Zusätzliche Informationen für Railcab-Prozess.
    /// </summary>
    [Serializable]
    public sealed class BueAttribute : ObjectAttribute, IBueAttribute
    {
        // Informationen von Railcab zum Anzeigen der entsprechenden Informationen
        private EstwColor m_OverlayColor;
        /// <summary>
        /// Stored as is with no check; it is read and written only through SelectStateBrush, and
        /// the copy constructor writes it directly.
        /// </summary>
        private SelectStateBrushType m_SelectStateBrush;

        /// <summary>
        /// Each byte from here backs one bool property and holds 0 or 1 as long as it is set
        /// through that property. Fields ending Gleis1 and Gleis2 form pairs that the class keeps
        /// independent, so both, one or neither may be set. Renaming these private fields changes
        /// the field names written by [Serializable] runtime serialization.
        /// </summary>
        private byte m_OccupyStatusGleis1;
        private byte m_OccupyStatusGleis2;
        private byte m_RoadProtectionGleis1;
        private byte m_RoadProtectionGleis2;
        private byte m_ShowOverlayGleis1;
        private byte m_ShowOverlayGleis2;
        private byte m_ShowSelectStateGleis1;
        private byte m_ShowSelectStateGleis2;
        private byte m_ShowWeichenlaufkette;
        private byte m_UsedByArrangeRailwayGleis1;
        private byte m_UsedByArrangeRailwayGleis2;
        private byte m_UsedByCompleteRailwayGleis1;
        private byte m_UsedByCompleteRailwayGleis2;

        // zusätzliche Informationen vom BÜS
        private byte m_AusschaltstörungGleis1;
        /// <summary>
        /// Second group of byte flags with the same 0/1 encoding. The two Ausschaltstörung fields
        /// are spelled with ö, while their properties use oe, so a search by property name will not
        /// find them.
        /// </summary>
        private byte m_AusschaltstörungGleis2;
        private byte m_Automatiksperre;
        /// <summary>
        /// Held as the enum value itself, not as a byte.
        /// </summary>
        private BueState m_BueState;
        private byte m_BueUeberwachung;
        private byte m_DauerEinschaltung;
        private byte m_Hilfsfreimeldung;
        /// <summary>
        /// Marker strings per track; null is accepted and is copied as null by the copy
        /// constructor.
        /// </summary>
        private string m_MerkerGleis1;
        private string m_MerkerGleis2;
        /// <summary>
        /// Only the ActualBueEinschaltgrund property reads or writes this field, and its name
        /// differs from the field's.
        /// </summary>
        private BueEinschaltgrund m_BueEinschaltgrund;

        ///<summary>Konstruktor</summary>
        public BueAttribute()
        {
        }

        ///<summary>Konstruktor, wird zum tiefen Kopieren benötigt.</summary>
        private BueAttribute(IBueAttribute copyObject)
        {
            // Base-class values go first, through SetValues, before any of this class's own
            // fields. A null copyObject throws NullReferenceException here, before anything is
            // set. Only Clone calls this constructor, passing the instance being copied.
            SetValues(copyObject.EstwStellbefehl, copyObject.Stellbefehl, copyObject.ObjType);

            // Colour, brush and enum values are assigned straight to their fields, since their
            // properties add nothing to a plain store.
            m_OverlayColor = copyObject.OverlayColor;
            m_SelectStateBrush = copyObject.SelectStateBrush;
            // Bool values pass through the property setters, which write them back as byte 1 or 0.
            // For example, a source whose OccupyStatusGleis1 reads true leaves
            // m_OccupyStatusGleis1 at 1 in the copy.
            OccupyStatusGleis1 = copyObject.OccupyStatusGleis1;
            OccupyStatusGleis2 = copyObject.OccupyStatusGleis2;
            RoadProtectionGleis1 = copyObject.RoadProtectionGleis1;
            RoadProtectionGleis2 = copyObject.RoadProtectionGleis2;
            ShowOverlayGleis1 = copyObject.ShowOverlayGleis1;
            ShowOverlayGleis2 = copyObject.ShowOverlayGleis2;
            ShowSelectStateGleis1 = copyObject.ShowSelectStateGleis1;
            ShowSelectStateGleis2 = copyObject.ShowSelectStateGleis2;
            ShowWeichenlaufkette = copyObject.ShowWeichenlaufkette;
            UsedByArrangeRailwayGleis1 = copyObject.UsedByArrangeRailwayGleis1;
            UsedByArrangeRailwayGleis2 = copyObject.UsedByArrangeRailwayGleis2;
            UsedByCompleteRailwayGleis1 = copyObject.UsedByCompleteRailwayGleis1;
            UsedByCompleteRailwayGleis2 = copyObject.UsedByCompleteRailwayGleis2;

            // The second group is copied the same way, through the oe-spelled properties that back
            // the ö-spelled fields.
            AusschaltstoerungGleis1 = copyObject.AusschaltstoerungGleis1;
            AusschaltstoerungGleis2 = copyObject.AusschaltstoerungGleis2;
            Automatiksperre = copyObject.Automatiksperre;
            m_BueState = copyObject.BueState;
            BueUeberwachung = copyObject.BueUeberwachung;
            DauerEinschaltung = copyObject.DauerEinschaltung;
            Hilfsfreimeldung = copyObject.Hilfsfreimeldung;
            // Strings are shared by reference. Since .NET strings are immutable, later setting
            // MerkerGleis1 on either object replaces only that object's reference and leaves the
            // other unchanged.
            m_MerkerGleis1 = copyObject.MerkerGleis1;
            m_MerkerGleis2 = copyObject.MerkerGleis2;
            // Last step; after it, every field declared in this class holds a value taken from
            // copyObject.
            ActualBueEinschaltgrund = copyObject.ActualBueEinschaltgrund;
        }

        /// <summary>
        /// Merker
        /// </summary>
        public string MerkerGleis1
        {
            // Returns whatever was stored last, null included; no trimming or checking is done.
            get { return m_MerkerGleis1; }
            set { m_MerkerGleis1 = value; }
        }

        /// <summary>
        /// Merker
        /// </summary>
        public string MerkerGleis2
        {
            get { return m_MerkerGleis2; }
            set { m_MerkerGleis2 = value; }
        }


        /// <summary>
        /// Farbe wie das Bahnsteiggleis im Selektierungszustand angezeigt werden soll.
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
            // Stored and returned unchanged; the copy constructor bypasses this property and sets
            // m_OverlayColor directly.
            get { return m_OverlayColor; }
            set { m_OverlayColor = value; }
        }

        /// <summary>
        /// Besetzt
        /// </summary>
        public bool OccupyStatusGleis1
        {
            // True only when the byte equals exactly 1. Stored 1 gives true and stored 0 gives
            // false; any other value, such as 2 restored from serialized data, also gives false.
            get { return m_OccupyStatusGleis1 == 1; }
            set
            {
                // Normalises the bool to the byte encoding the getter expects: true writes 1,
                // false writes 0.
                if (value == true)
                    m_OccupyStatusGleis1 = 1;
                else
                    m_OccupyStatusGleis1 = 0;
            }
        }

        /// <summary>
        /// Besetzt
        /// </summary>
        public bool OccupyStatusGleis2
        {
            get { return m_OccupyStatusGleis2 == 1; }
            set
            {
                if (value == true)
                    m_OccupyStatusGleis2 = 1;
                else
                    m_OccupyStatusGleis2 = 0;
            }
        }

        /// <summary>
        /// Rueckblocker
        /// </summary>
        public bool RoadProtectionGleis1
        {
            // Same 0/1 encoding as the occupancy flags. Gleis1 and Gleis2 are stored separately,
            // so setting one never touches the other.
            get { return m_RoadProtectionGleis1 == 1; }
            set
            {
                if (value == true)
                    m_RoadProtectionGleis1 = 1;
                else
                    m_RoadProtectionGleis1 = 0;
            }
        }

        /// <summary>
        /// Rueckblocker
        /// </summary>
        public bool RoadProtectionGleis2
        {
            get { return m_RoadProtectionGleis2 == 1; }
            set
            {
                if (value == true)
                    m_RoadProtectionGleis2 = 1;
                else
                    m_RoadProtectionGleis2 = 0;
            }
        }

        /// <summary>
        /// Die Liniendeckvorgang ist sichtbar.
        /// </summary>
        public bool ShowOverlayGleis1
        {
            get { return m_ShowOverlayGleis1 == 1; }
            set
            {
                if (value == true)
                    m_ShowOverlayGleis1 = 1;
                else
                    m_ShowOverlayGleis1 = 0;
            }
        }

        /// <summary>
        /// Die Liniendeckvorgang ist sichtbar.
        /// </summary>
        public bool ShowOverlayGleis2
        {
            get { return m_ShowOverlayGleis2 == 1; }
            set
            {
                if (value == true)
                    m_ShowOverlayGleis2 = 1;
                else
                    m_ShowOverlayGleis2 = 0;
            }
        }

        /// <summary>
        /// Die Gleis ist im Selektionzustand.
        /// </summary>
        public bool ShowSelectStateGleis1
        {
            get { return m_ShowSelectStateGleis1 == 1; }
            set
            {
                if (value == true)
                    m_ShowSelectStateGleis1 = 1;
                else
                    m_ShowSelectStateGleis1 = 0;
            }
        }

        /// <summary>
        /// Die Gleis ist im Selektionzustand.
        /// </summary>
        public bool ShowSelectStateGleis2
        {
            get { return m_ShowSelectStateGleis2 == 1; }
            set
            {
                if (value == true)
                    m_ShowSelectStateGleis2 = 1;
                else
                    m_ShowSelectStateGleis2 = 0;
            }
        }

        /// <summary>
        /// Weichenlaufkette wird angezeigt.
        /// </summary>
        public bool ShowWeichenlaufkette
        {
            // Unlike the other flags in the first group, it has no Gleis1/Gleis2 pair; one byte
            // covers the whole element.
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
        /// Dieser Gleisabschnitt ist in der Fahrstraße einbezogen.
        /// </summary>
        public bool UsedByArrangeRailwayGleis1
        {
            // Independent of UsedByCompleteRailwayGleis1, so the class lets an element be flagged
            // for one, both or neither.
            get { return m_UsedByArrangeRailwayGleis1 == 1; }
            set
            {
                if (value == true)
                    m_UsedByArrangeRailwayGleis1 = 1;
                else
                    m_UsedByArrangeRailwayGleis1 = 0;
            }
        }

        /// <summary>
        /// Dieser Gleisabschnitt ist in der Fahrstraße einbezogen.
        /// </summary>
        public bool UsedByArrangeRailwayGleis2
        {
            get { return m_UsedByArrangeRailwayGleis2 == 1; }
            set
            {
                if (value == true)
                    m_UsedByArrangeRailwayGleis2 = 1;
                else
                    m_UsedByArrangeRailwayGleis2 = 0;
            }
        }

        /// <summary>
        /// Dieser Gleisabschnitt ist in der Zugstraße einbezogen.
        /// </summary>
        public bool UsedByCompleteRailwayGleis1
        {
            get { return m_UsedByCompleteRailwayGleis1 == 1; }
            set
            {
                if (value == true)
                    m_UsedByCompleteRailwayGleis1 = 1;
                else
                    m_UsedByCompleteRailwayGleis1 = 0;
            }
        }

        /// <summary>
        /// Dieser Gleisabschnitt ist in der Zugstraße einbezogen.
        /// </summary>
        public bool UsedByCompleteRailwayGleis2
        {
            get { return m_UsedByCompleteRailwayGleis2 == 1; }
            set
            {
                if (value == true)
                    m_UsedByCompleteRailwayGleis2 = 1;
                else
                    m_UsedByCompleteRailwayGleis2 = 0;
            }
        }
        #region zusätzliche Parameter von Railcab
        /// <summary>
        /// Ausschaltstörung
        /// </summary>
        public bool AusschaltstoerungGleis1
        {
            // The getter reads the ö-spelled field m_AusschaltstörungGleis1; 1 gives true and
            // anything else gives false.
            get { return m_AusschaltstörungGleis1 == 1; }
            set
            {
                if (value == true)
                    m_AusschaltstörungGleis1 = 1;
                else
                    m_AusschaltstörungGleis1 = 0;
            }
        }
        /// <summary>
        /// Ausschaltstörung
        /// </summary>
        public bool AusschaltstoerungGleis2
        {
            get { return m_AusschaltstörungGleis2 == 1; }
            set
            {
                if (value == true)
                    m_AusschaltstörungGleis2 = 1;
                else
                    m_AusschaltstörungGleis2 = 0;
            }
        }

        /// <summary>
        /// Automatiksperre
        /// </summary>
        public bool Automatiksperre
        {
            get { return m_Automatiksperre == 1; }
            set
            {
                if (value == true)
                    m_Automatiksperre = 1;
                else
                    m_Automatiksperre = 0;
            }
        }

        /// <summary>
        /// Überwachungsstatus des BÜs
        /// </summary>
        public BueState BueState
        {
            // Any BueState value is accepted, including one the enum does not define, since the
            // setter stores it without checking.
            get { return m_BueState; }
            set { m_BueState = value; }
        }

        /// <summary>
        /// Überwachung aktiviert
        /// </summary>
        public bool BueUeberwachung
        {
            get { return m_BueUeberwachung == 1; }
            set
            {
                if (value == true)
                    m_BueUeberwachung = 1;
                else
                    m_BueUeberwachung = 0;
            }
        }

        /// <summary>
        /// Dauereinschaltung
        /// </summary>
        public bool DauerEinschaltung
        {
            get { return m_DauerEinschaltung == 1; }
            set
            {
                if (value == true)
                    m_DauerEinschaltung = 1;
                else
                    m_DauerEinschaltung = 0;
            }
        }

        /// <summary>
        /// Same byte-backed 0/1 encoding as the other flags in this region.
        /// </summary>
        public bool Hilfsfreimeldung
        {
            get { return m_Hilfsfreimeldung == 1; }
            set
            {
                if (value == true)
                    m_Hilfsfreimeldung = 1;
                else
                    m_Hilfsfreimeldung = 0;
            }
        }

        /// <summary>
        /// Einschaltgrund
        /// </summary>
        public BueEinschaltgrund ActualBueEinschaltgrund
        {
            // Stored without a range check, like BueState.
            get { return m_BueEinschaltgrund; }
            set { m_BueEinschaltgrund = value; }
        }
        #endregion


        /// <summary>
        /// Die Methode erstellt eine identische Kopie vom Objekt und gibt sie zurück.
        /// </summary>
        public override object Clone()
        {
            // Builds the copy through the private constructor with this as the source, so the
            // result gets the base values handed to SetValues and every field of this class. Later
            // changes to either object's flags or strings do not show in the other. The result is
            // typed object, so callers cast it back to BueAttribute.
            BueAttribute copy = new BueAttribute(this);
            return copy;
        }
    }
}
