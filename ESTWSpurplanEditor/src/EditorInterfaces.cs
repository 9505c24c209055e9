/*
 * Declares the contracts through which the editor validates and edits the xsd objects of the track
 * plan. IValidate and the IUnique* interfaces carry the checks a panel or IsValid runs: the shown
 * ESTWRootZNGruppe implements six of these interfaces (IIconSelection among them), has its
 * IsUnique* queries for name, Stellbefehl and hardware port ask Form1.m_estwRoot, and counts
 * matching IDs for IsUniqueID itself. The route interfaces (Fahrweg, flank protection, overlap,
 * partial release, route) pair data properties with Implements* queries and a Copy method. Several
 * interfaces hold a single property, so code can reach the same member on different xsd types.
 */
namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The editor's interfaces over the xsd classes of the track plan: the tree, the panels and the
    /// route wizard reach the ESTWRoot* objects through them. Each holds what its implementers have
    /// and its callers use.
    /// </summary>
    public interface IValidate
    {
        /// <summary>enclosingObject is the ESTWRoot the object belongs to.</summary>
        bool IsValid(object enclosingObject);
    }

    public interface IUniqueID
    {
        /// <summary>
        /// In ESTWRootZNGruppe this is the XML attribute of schema type ID, and IsValid rejects a
        /// null or empty value before testing uniqueness.
        /// </summary>
        string ID { get; set; }
        /// <summary>
        /// Takes no argument and tests the object's own ID. The ZN group counts every entry of
        /// AllZNGruppen with an equal ID and accepts a count of 0 or 1, because the object itself
        /// is one of them: with IDs ZN001, ZN001, ZN002 the first two get 2 and fail.
        /// </summary>
        bool IsUniqueID();
    }

    public interface IUniqueName
    {
        string Name { get; set; }
        /// <summary>
        /// The candidate is passed in, so a panel can test text not yet stored; the
        /// Fahrstrassengruppe panel calls it with textBoxName.Text on every change.
        /// </summary>
        bool IsUniqueName(string strName);
    }

    public interface IUniqueStellbefehl
    {
        string Stellbefehl { get; set; }
        /// <summary>
        /// Only uniqueness is asked here; callers test for upper case themselves before calling, as
        /// IsValid and textBoxStellbefehl_TextChanged do.
        /// </summary>
        bool IsUniqueStellbefehl(string strStellbefehl);
    }

    public interface IUniqueHwPort
    {
        /// <summary>
        /// The ZN group hands this to Form1.m_estwRoot; IsValid calls it only after FindHwPort has
        /// found the port.
        /// </summary>
        bool IsUniqueHwPort(string strHwPort);
        /// <summary>
        /// ESTWRootZNGruppe returns false for every port.
        /// </summary>
        bool IsEingang(string strHwPort);
    }

    public interface ITeilaufloesung
    {
        string Teilaufloesung { get; set; }
    }

    public interface ITeilaufloesungFs
    {
        string Teilaufloesung { get; set; }
    }

    public interface IVerwendungsrichtungDWeg
    {
        string[] GetAllVerwendungsrichtung();
        /// <summary>
        /// The type reuses the Einbaurichtung enum of the Prellbockgruppe; the ZN group's
        /// Einbaurichtung property returns Undefined and ignores writes.
        /// </summary>
        ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung { get; set; }
    }

    public interface IVerwendungsrichtung
    {
        string[] GetAllVerwendungsrichtung();
        bool IsValidVerwendungsrichtung();
        ESTWRootPrellbockgruppeEinbaurichtung Verwendungsrichtung { get; set; }
    }

    /// <summary>An element of a route's Fahrweg; the Implements* methods tell which properties carry data.</summary>
    public interface IFahrwegelement
    {
        string Value { get; set; }
        string Teilaufloesung { get; set; }
        string Gleisfreimeldung { get; set; }
        string Kontakt { get; set; }
        string FahrwegPosition { get; set; }
        string RequiredState { get; set; }
        string WeichenantriebProperty { get; set; }
        string VerwendungsrichtungProperty { get; set; }
        string SignalAbhaengigLokGeschwindigkeitSenden { get; set; }
        string GeschwindigkeitBeiFahrtbegriff { get; set; }
        string GeschwindigkeitBeiHaltbegriff { get; set; }
        bool Haltabschnitt { get; set; }
        bool Bremsabschnitt { get; set; }
        bool Haltpruefung { get; set; }
        bool Haltfallverhinderung { get; set; }
        bool SignalUnabhaengigLokGeschwindigkeitSenden { get; set; }
        bool ImplementsKontakt();
        bool ImplementsRequiredState();
        bool ImplementsWeichenantrieb();
        bool ImplementsHaltabschnitt();
        bool ImplementsLokGeschwindigkeitSenden();
        bool ImplementsFahrwegPosition();
        bool ImplementsVerwendungsrichtung();
        bool ImplementsHaltfallverhinderung();
        bool ImplementsTeilaufloesung();
        bool ImplementsGleisfreimeldung();
        bool ImplementsBremsabschnitt();
        bool ImplementsHaltpruefung();
        string[] GetAllStates();
        bool IsValidKmh(string kmh);
        /// <summary>
        /// Returns the interface type, so a Fahrweg list can be duplicated without knowing each
        /// element's xsd class.
        /// </summary>
        IFahrwegelement Copy();
    }

    /// <summary>A flank-protection element of a route or of an external flank-protection request.</summary>
    public interface IFlankenschutz
    {
        string Value { get; set; }
        string FlankenSchutzFuerWeiche { get; set; }
        string WeichenantriebProperty { get; set; }
        string RequiredState { get; set; }
        string Teilaufloesung { get; set; }
        bool Belegtpruefung { get; set; }
        bool ImplementsRequiredState();
        bool ImplementsBelegtpruefung();
        bool ImplementsTeilaufloesung();
        bool ImplementsWeichenantrieb();
        bool ImplementsFlankenSchutzFuerWeiche();
        string[] GetAllStates();
        /// <summary>
        /// Like IFahrwegelement.Copy, the copy is typed by the interface.
        /// </summary>
        IFlankenschutz Copy();
    }

    /// <summary>An element of an overlap (Durchrutschweg) or of an external overlap request.</summary>
    public interface IDurchrutschwegelement
    {
        string Value { get; set; }
        string RequiredState { get; set; }
        bool Belegtpruefung { get; set; }
        string WeichenantriebProperty { get; set; }
        string FlankenSchutzFuerWeiche { get; set; }
        string VerwendungsrichtungProperty { get; set; }
        bool ImplementsBelegtpruefung();
        bool ImplementsWeichenantrieb();
        bool ImplementsKeinVerschluss();
        bool ImplementsFlankenSchutzFuerWeiche();
        bool ImplementsVerwendungsrichtung();
        bool ImplementsRequiredState();
        string[] GetAllStates();
        IDurchrutschwegelement Copy();
    }

    public interface IFlankenschutzFuerWeiche
    {
        string FlankenSchutzFuerWeiche { get; set; }
    }

    public interface IValidateExistingFlankenschutz
    {
        bool IsValidExistingFlankenschutz();
    }

    public interface IDWeg
    {
        byte Auflosezeit { get; set; }
    }

    public interface IZugnummer
    {
        string Zugnummer { get; set; }
    }

    public interface IMonitorbild
    {
    }

    /// <summary>A partial release (Teilaufloesung) of a route.</summary>
    public interface IAufloesung
    {
        string ID { get; set; }
        string Item { get; set; }
        string ItemElementNameProperty { get; set; }
        string VorliegenderGFM { get; set; }
        string NachfolgenderGFM { get; set; }
        string AufloeseZeitverzoegerung { get; set; }
        bool GesamtaufloesungDurchZielBelegung { get; set; }
        bool GesamtaufloesungDurchZielBelegungUndFreifahren { get; set; }
        bool Restaufloesung { get; set; }
        /// <summary>
        /// ignorelist is passed as int values the new ID is built from.
        /// </summary>
        void CreateId(int[] ignorelist);
    }

    /// <summary>A route: Zugstrasse, Rangierstrasse, Blockabschnitt or MittelweichenTeilFahrstrasse.</summary>
    public interface IFahrstrasse
    {
        string ID { get; set; }
        string Name { get; set; }
        string Stellbefehl { get; set; }
        string Start { get; set; }
        string Ziel { get; set; }
        string Umfahrelement { get; set; }
        string Bereichsuebersicht { get; set; }
        string RegelDurchrutschweg { get; set; }
        string AnrueckabschnittProperty { get; set; }
        string[] Lupenbilder { get; set; }
        string[] MittelweichenTeilfahrstr { get; set; }
        /// <summary>
        /// Element lists are typed object[], so their entries are read through IFahrwegelement,
        /// IFlankenschutz and IAufloesung.
        /// </summary>
        object[] Fahrweg { get; set; }
        object[] Flankenschutz { get; set; }
        object[] FahrwegaufloesungProperty { get; set; }
        string CreateId();
        bool IsUniqueID();
        bool IsUniqueName(string strName);
        bool IsUniqueStellbefehl(string strStellbefehl);
        bool RegelDWegStellbefehlExist(string text);
        bool IsZugstrasse();
        bool IsRangierstrasse();
        bool IsBlockabschnitt();
        bool IsMittelweichenteilfahrstrasse();
    }

    public interface IZugnummerWeiterschaltung
    {
        void AddZugnummerWeiterschaltung(string strVonGleis, string strNachGleis);
        void GetZugnummerWeiterschaltung(int index, out string strVonGleis, out string strNachGleis);
        int GetZugnummerWeiterschaltungCount();
        void RemoveZugnummerWeiterschaltung(int index);
    }

    /// <summary>A group a route can start or end at: Fahrstrassen-, Strecken- or RelaisBlockgruppe.</summary>
    public interface IFahrstrassengruppe : IUniqueID
    {
        string Name { get; set; }
        string Stellbefehl { get; set; }
        string Gleisfreimeldung { get; set; }
        bool ZugStart { get; set; }
        bool ZugZiel { get; set; }
    }

    /// <summary>Monitorbild elements with connection points.</summary>
    public interface IConnectionPoints
    {
        /// <summary>
        /// Returns a connection point set by index.
        /// </summary>
        IConnectionPointsType this[int index] { get; }
    }

    public interface IConnectionPointsType
    {
        /// <summary>
        /// Tells how many of the fixed slots Cp1 to Cp3 are in use.
        /// </summary>
        int CpCount { get; }
        /// <summary>
        /// Returns the coordinates through the two ref strings; positions are kept as strings, as
        /// in IConnectionPointType.
        /// </summary>
        void GetPos(int index, ref string xPos, ref string yPos);
        IConnectionPointType Cp1 { get; set; }
        IConnectionPointType Cp2 { get; set; }
        IConnectionPointType Cp3 { get; set; }
    }

    public interface IConnectionPointType
    {
        string xPos { get; set; }
        string yPos { get; set; }
    }
}
