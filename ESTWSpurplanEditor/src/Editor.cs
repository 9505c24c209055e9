using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum BUEGleis
    {
        Gleis1,
        Gleis2
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum BUEType
    {
        HP,
        UES,
        FUE
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum BesetztFlankenType
    {
        FreiNachBesetzt,
        BesetztNachFrei
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection
    {
        IN,
        OUT
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootFahrstrassengruppeType
    {
        Fahrstrasse_Deckungssignal,
        Rangierstrasse,
        Fahrstrasse_Elok_Schutz,
        Fahrstrasse_Mittelweichenstart,
        Fahrstrasse_DWeg,
        Zugstrasse,
        Stellwerksuebergang
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootGleisfreimeldegruppeType
    {
        Dauerueberwachung,
        Achszaehlung
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootLOKkommandoType
    {
        ZP1,
        ZG1_EIN,
        ZG1_AUS,
        ZG2_EIN,
        ZG2_AUS,
        Sound1,
        Sound2,
        Sound3,
        Sound4,
        Sound5,
        Sound6,
        Sound7,
        Sound8,
        Sound9,
        Sound10
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootPrellbockgruppeEinbaurichtung
    {
        Undefined,
        [XmlEnum("1nach2")]
        Item1nach2,
        [XmlEnum("1nach3")]
        Item1nach3,
        [XmlEnum("1nach4")]
        Item1nach4,
        [XmlEnum("2nach1")]
        Item2nach1,
        [XmlEnum("2nach4")]
        Item2nach4,
        [XmlEnum("3nach1")]
        Item3nach1,
        [XmlEnum("3nach4")]
        Item3nach4,
        [XmlEnum("4nach1")]
        Item4nach1,
        [XmlEnum("4nach2")]
        Item4nach2,
        [XmlEnum("4nach3")]
        Item4nach3,
        [XmlEnum("3linksoben")]
        Item3linksoben,
        [XmlEnum("3rechtsoben")]
        Item3rechtsoben,
        [XmlEnum("3rechtsunten")]
        Item3rechtsunten,
        [XmlEnum("3linksunten")]
        Item3linksunten,
        [XmlEnum("1rechts")]
        Item1rechts,
        [XmlEnum("1links")]
        Item1links,
        linksuntenrechtsoben,
        linksobenrechtsunten,
        inFahrrichtung,
        inGegenrichtung,
        Pos1,
        Pos2,
        Pos3,
        Pos4,
        Pos5,
        Pos6,
        Pos7,
        Pos8,
        Pos9,
        Pos10,
        Pos11,
        Pos12,
        Pos13,
        Pos14,
        Pos15,
        Pos16,
        Pos17,
        Pos18,
        Pos19,
        Pos20,
        Pos21,
        Pos22,
        Pos23,
        Pos24,
        Pos25,
        Pos26,
        Pos27,
        Pos28,
        Pos29,
        Pos30,
        Pos31,
        Pos32,
        Pos33,
        Pos34,
        Pos35,
        Pos36,
        Pos37,
        Pos38,
        Pos39,
        Pos40,
        Pos41,
        Pos42,
        Pos43,
        Pos44,
        Pos45,
        Pos46,
        Pos47,
        Pos48
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootRangierstrasseBahnuebergangBUEZustand
    {
        undef,
        AUS,
        EinfahrtSchrankenGeschlossen,
        AusfahrtSchrankenGeschlossen,
        Blinklicht,
        GefahrRaumFrei
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootRelaisBlockgruppeType
    {
        RelaisblockAnfangsfeld,
        RelaisblockEndfeld
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootSchaltmittelType
    {
        Umschalter,
        Impulsausgabe
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootSignalgruppeType
    {
        Lichtsperrsignal,
        KSsignal,
        KSVorsignal,
        Hauptsignal,
        Hauptsperrsignal,
        Vorsignal_am_Mast,
        Vorsignal_alleinstehend,
        Zusatzlicht_VS_Wiederholer,
        HLSignal,
        HLVorsignal,
        Gleiswechselanzeiger,
        Ersatzsignal,
        Vorsichtsignal,
        GeschwindigkeitsHauptanzeiger,
        GeschwindigkeitsVoranzeiger,
        Abfahrauftragsanzeiger,
        Zugdeckungssignal,
        Wartezeichen,
        Abdruecksignal,
        Richtungsanzeiger,
        Richtungsvoranzeiger,
        BUEUeberwachungssignal
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootStreckengruppeType
    {
        Strecke_ZBZugstrassengruppe,
        Strecke_SBZugstrassengruppe
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootWeichengruppeType
    {
        Weiche,
        Kreuzung,
        Kreuzungsweiche,
        Dreiwegeweiche,
        Schiebebuehne,
        Drehscheibe,
        Gleissperre
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum ESTWRootWeichengruppeVorzugslage
    {
        Rechtslage,
        Linkslage,
        Mittellage,
        Kreuzung_Diagonal,
        Kreuzung_Abzweig,
        KreuzungCD_B_Stellung1,
        KreuzungCD_B_Stellung4,
        KreuzungAB_A_Stellung2,
        KreuzungAB_A_Stellung3,
        Transportschutz,
        Aufgefahren,
        Keine_Vorzugslage,
        undef,
        Umstellen_Laeuft,
        Verfahrposition1,
        Verfahrposition2,
        Verfahrposition3,
        Verfahrposition4,
        Verfahrposition5,
        Verfahrposition6,
        Verfahrposition7,
        Verfahrposition8,
        Verfahrposition9,
        Verfahrposition10,
        Verfahrposition11,
        Verfahrposition12,
        Verfahrposition13,
        Verfahrposition14,
        Verfahrposition15,
        Verfahrposition16,
        Verfahrposition17,
        Verfahrposition18,
        Verfahrposition19,
        Verfahrposition20,
        Verfahrposition21,
        Verfahrposition22,
        Verfahrposition23,
        Verfahrposition24,
        Verfahrposition25,
        Verfahrposition26,
        Verfahrposition27,
        Verfahrposition28,
        Verfahrposition29,
        Verfahrposition30,
        Verfahrposition31,
        Verfahrposition32,
        Verfahrposition33,
        Verfahrposition34,
        Verfahrposition35,
        Verfahrposition36,
        Verfahrposition37,
        Verfahrposition38,
        Verfahrposition39,
        Verfahrposition40,
        Verfahrposition41,
        Verfahrposition42,
        Verfahrposition43,
        Verfahrposition44,
        Verfahrposition45,
        Verfahrposition46,
        Verfahrposition47,
        Verfahrposition48,
        GS_aufgelegt,
        GS_abgelegt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum Erlaubnistyp
    {
        inRichtung1,
        inRichtung2,
        PermissionDirection_Undefined
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum HWDLLType
    {
        HWIntellibox,
        HWECoS,
        HWuPCBoard,
        HWZimoMX1,
        HWLocoNet,
        HWZimoCAN,
        HWMaerklinCAN,
        HWRelaisblockCOM
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum HWPortType
    {
        Eingang,
        Ausgang
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum HWPortWertebereich
    {
        Impuls_Ausgaenge_4,
        Impuls_Ausgaenge_2,
        Impuls_Ausgaenge_1,
        Statisch_Ausgaenge_1,
        Statisch_Ausgaenge_2,
        Statisch_Ausgaenge_3,
        Statisch_Ausgaenge_4,
        Statisch_Ausgaenge_5,
        Statisch_Ausgaenge_6,
        Statisch_Ausgaenge_7,
        Statisch_Ausgaenge_8,
        Statisch_Ausgaenge_9,
        Statisch_Ausgaenge_10,
        Statisch_Ausgaenge_11,
        Statisch_Ausgaenge_12,
        Statisch_Ausgaenge_13,
        Statisch_Ausgaenge_14,
        Statisch_Ausgaenge_15,
        Statisch_Ausgaenge_16,
        Statisch_Ausgaenge_17,
        Statisch_Ausgaenge_18,
        Statisch_Ausgaenge_19,
        Statisch_Ausgaenge_20,
        Statisch_Ausgaenge_21,
        Statisch_Ausgaenge_22,
        Statisch_Ausgaenge_23,
        Statisch_Ausgaenge_24,
        Statisch_Ausgaenge_25,
        Statisch_Ausgaenge_26,
        Statisch_Ausgaenge_27,
        Statisch_Ausgaenge_28,
        Statisch_Ausgaenge_29,
        Statisch_Ausgaenge_30,
        Statisch_Ausgaenge_31,
        Statisch_Ausgaenge_32,
        Servo_Zustaende_2,
        Servo_Zustaende_3,
        Servo_Zustaende_4,
        Servo_Zustaende_5,
        Servo_Zustaende_8,
        Servo_Zustaende_16,
        Servo_Zustaende_32
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum HerstellerID
    {
        UserDefined,
        Digitrax,
        ESU,
        Fremo,
        Fleischmann,
        KreischerDatentechnik,
        Lenz,
        Littfinski,
        Maerklin,
        PeterStaerz,
        Rautenhaus,
        Roco,
        Tams,
        Tillig,
        TrainControl,
        Trix,
        Uhlenbrock,
        Viessmann,
        Zimo
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    public enum PCChannelType
    {
        COM1,
        COM2,
        COM3,
        COM4,
        Ethernet
    }

    public interface IGuiChangeObj
    {
        bool ValueChanged { get; set; }
        void SetObjRef(IIconSelection obj);
    }

    public interface IIconSelection : IUniqueID
    {
        bool IsChangeable();
        ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung { get; set; }
    }

    public interface INextGruppe
    {
        string Item { get; set; }
        ItemChoiceType ItemElementName { get; set; }
        ConnectionPoint VerbindungMit { get; set; }
    }
    public interface INextGruppe1 {bool NextGruppe1Exist(); INextGruppe NextGruppe1 {get;set;}}
    public interface INextGruppe2 {bool NextGruppe2Exist(); INextGruppe NextGruppe2 { get; set; }}
    public interface INextGruppe3 {bool NextGruppe3Exist(); INextGruppe NextGruppe3 { get; set; }}
    public interface INextGruppe4 {bool NextGruppe4Exist(); INextGruppe NextGruppe4 { get; set; }}
    public interface INextGruppe5 {bool NextGruppe5Exist(); INextGruppe NextGruppe5 { get; set; }}
    public interface INextGruppe6 {bool NextGruppe6Exist(); INextGruppe NextGruppe6 { get; set; }}
    public interface INextGruppe7 {bool NextGruppe7Exist(); INextGruppe NextGruppe7 { get; set; }}
    public interface INextGruppe8 {bool NextGruppe8Exist(); INextGruppe NextGruppe8 { get; set; }}
    public interface INextGruppe9 {bool NextGruppe9Exist(); INextGruppe NextGruppe9 { get; set; }}
    public interface INextGruppe10 {bool NextGruppe10Exist(); INextGruppe NextGruppe10 { get; set; }}
    public interface INextGruppe11 {bool NextGruppe11Exist(); INextGruppe NextGruppe11 { get; set; }}
    public interface INextGruppe12 {bool NextGruppe12Exist(); INextGruppe NextGruppe12 { get; set; }}
    public interface INextGruppe13 {bool NextGruppe13Exist(); INextGruppe NextGruppe13 { get; set; }}
    public interface INextGruppe14 {bool NextGruppe14Exist(); INextGruppe NextGruppe14 { get; set; }}
    public interface INextGruppe15 {bool NextGruppe15Exist(); INextGruppe NextGruppe15 { get; set; }}
    public interface INextGruppe16 {bool NextGruppe16Exist(); INextGruppe NextGruppe16 { get; set; }}
    public interface INextGruppe17 {bool NextGruppe17Exist(); INextGruppe NextGruppe17 { get; set; }}
    public interface INextGruppe18 {bool NextGruppe18Exist(); INextGruppe NextGruppe18 { get; set; }}
    public interface INextGruppe19 {bool NextGruppe19Exist(); INextGruppe NextGruppe19 { get; set; }}
    public interface INextGruppe20 {bool NextGruppe20Exist(); INextGruppe NextGruppe20 { get; set; }}
    public interface INextGruppe21 {bool NextGruppe21Exist(); INextGruppe NextGruppe21 { get; set; }}
    public interface INextGruppe22 {bool NextGruppe22Exist(); INextGruppe NextGruppe22 { get; set; }}
    public interface INextGruppe23 {bool NextGruppe23Exist(); INextGruppe NextGruppe23 { get; set; }}
    public interface INextGruppe24 {bool NextGruppe24Exist(); INextGruppe NextGruppe24 { get; set; }}
    public interface INextGruppe25 {bool NextGruppe25Exist(); INextGruppe NextGruppe25 { get; set; }}
    public interface INextGruppe26 {bool NextGruppe26Exist(); INextGruppe NextGruppe26 { get; set; }}
    public interface INextGruppe27 {bool NextGruppe27Exist(); INextGruppe NextGruppe27 { get; set; }}
    public interface INextGruppe28 {bool NextGruppe28Exist(); INextGruppe NextGruppe28 { get; set; }}
    public interface INextGruppe29 {bool NextGruppe29Exist(); INextGruppe NextGruppe29 { get; set; }}
    public interface INextGruppe30 {bool NextGruppe30Exist(); INextGruppe NextGruppe30 { get; set; }}
    public interface INextGruppe31 {bool NextGruppe31Exist(); INextGruppe NextGruppe31 { get; set; }}
    public interface INextGruppe32 {bool NextGruppe32Exist(); INextGruppe NextGruppe32 { get; set; }}
    public interface INextGruppe33 {bool NextGruppe33Exist(); INextGruppe NextGruppe33 { get; set; }}
    public interface INextGruppe34 {bool NextGruppe34Exist(); INextGruppe NextGruppe34 { get; set; }}
    public interface INextGruppe35 {bool NextGruppe35Exist(); INextGruppe NextGruppe35 { get; set; }}
    public interface INextGruppe36 {bool NextGruppe36Exist(); INextGruppe NextGruppe36 { get; set; }}
    public interface INextGruppe37 {bool NextGruppe37Exist(); INextGruppe NextGruppe37 { get; set; }}
    public interface INextGruppe38 {bool NextGruppe38Exist(); INextGruppe NextGruppe38 { get; set; }}
    public interface INextGruppe39 {bool NextGruppe39Exist(); INextGruppe NextGruppe39 { get; set; }}
    public interface INextGruppe40 {bool NextGruppe40Exist(); INextGruppe NextGruppe40 { get; set; }}
    public interface INextGruppe41 {bool NextGruppe41Exist(); INextGruppe NextGruppe41 { get; set; }}
    public interface INextGruppe42 {bool NextGruppe42Exist(); INextGruppe NextGruppe42 { get; set; }}
    public interface INextGruppe43 {bool NextGruppe43Exist(); INextGruppe NextGruppe43 { get; set; }}
    public interface INextGruppe44 {bool NextGruppe44Exist(); INextGruppe NextGruppe44 { get; set; }}
    public interface INextGruppe45 {bool NextGruppe45Exist(); INextGruppe NextGruppe45 { get; set; }}
    public interface INextGruppe46 {bool NextGruppe46Exist(); INextGruppe NextGruppe46 { get; set; }}
    public interface INextGruppe47 {bool NextGruppe47Exist(); INextGruppe NextGruppe47 { get; set; }}
    public interface INextGruppe48 {bool NextGruppe48Exist(); INextGruppe NextGruppe48 { get; set; }}

    public interface IRemoveNextGruppe : IIconSelection, IUniqueID
    {
        void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1);
    }

    public interface ISchaltmittelWaehrendFahrstrasse
    {
        SchaltmittelParameterFahrstrasse WaehrendDerFahrt { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        BahnuebergangsgruppeREF,
        ESTWwechsel,
        FahrstrassengruppeREF,
        GleisgruppeREF,
        GleiskontaktREF,
        PrellbockREF,
        RelaisblockgruppeREF,
        RichtungswechselREF,
        SchaltmittelREF,
        StreckengruppeREF,
        WeichengruppeREF
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        SignalGruppeREF,
        SignalGruppenEnde
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType2
    {
        KeineSignalGruppe,
        SignalGruppeREF
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType3
    {
        TAGleisfreimeldung,
        TAKontakt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType4
    {
        TAGleisfreimeldung,
        TAKontakt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType5
    {
        TAGleisfreimeldung,
        TAKontakt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType6
    {
        AAGleisfreimeldung,
        AAKontakt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType7
    {
        TAGleisfreimeldung,
        TAKontakt
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.7.3081.0")]
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType8
    {
        AAGleisfreimeldung,
        AAKontakt
    }
}
