/*
 * Edits one ESTWRootGleisgruppe in a panel of the main form. SetObjRef receives the selected
 * object, and GetValuesFromObj fills the controls from it and from the group arrays in
 * Form1.m_estwRoot. It also sets the initial ErrorProvider markers. Every edit handler sets
 * ValueChanged, which enables the Apply button, and revalidates its own field. Apply writes the
 * controls back through SetValuesToObj and then refreshes the main form while m_bGuiUpdate is
 * raised; Cancel reloads from the object. List entries are written as "[ID] Name" and parsed back
 * by substring, and the Loksteuerung dialog edits the first segment of LOKSteuerung.Teilgleis
 * through GetSegmente and CreateSegmente.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTWSpurplanEditor
{
  /// <summary>
  /// Summary description for Gleisgruppe.
  /// </summary>
  public class Gleisgruppe : System.Windows.Forms.UserControl, IGuiChangeObj
  {
    /// <summary>
    /// Main form handed in by Init. GetValuesFromObj, Apply, Cancel and the goto buttons use it for
    /// the type label, UpdateGleisgruppen and SelectTreeView, so Init must run before any object is
    /// shown.
    /// </summary>
    private Form1 m_frmForm1 = null;
    /// <summary>
    /// Backing field of ValueChanged; read it through the property so the Apply button state stays
    /// in step.
    /// </summary>
    private bool m_bValueChanged = false;
    /// <summary>
    /// Object currently being edited, or null when nothing or a non-Gleisgruppe is selected. The
    /// change handlers read its flags and call its methods without a null check, so they expect an
    /// object to be set whenever the user can type.
    /// </summary>
    private ESTWRootGleisgruppe m_objRef = null;
    /// <summary>
    /// True only while this control calls Form1.UpdateGleisgruppen. CheckValueChanged returns false
    /// while it is set, so a check made during that refresh never shows the "Änderungen
    /// übernehmen?" question.
    /// </summary>
    private bool m_bGuiUpdate = false;

    /// <summary>
    /// Holds one error text per control; SetError with an empty string removes the marker for that
    /// control.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.GroupBox groupBoxKmhMaxGerade;
    private System.Windows.Forms.LinkLabel linkLabelKmhMaxGerade;
    private System.Windows.Forms.TextBox textBoxKmhMaxGerade;
    private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
    private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldung;
    private System.Windows.Forms.ListBox listBoxGleisfreimeldung;
    private System.Windows.Forms.GroupBox groupBoxGleislaenge;
    private System.Windows.Forms.LinkLabel linkLabelGleislaenge;
    private System.Windows.Forms.TextBox textBoxGleislaenge;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.GroupBox groupBoxName;
    private System.Windows.Forms.LinkLabel linkLabelName;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.GroupBox groupBoxZugnummer;
    private System.Windows.Forms.LinkLabel linkLabelZugnummer;
    private System.Windows.Forms.ListBox listBoxZugnummer;
    private System.Windows.Forms.GroupBox groupBoxStellbefehl;
    private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
    private System.Windows.Forms.TextBox textBoxStellbefehl;
    private System.Windows.Forms.GroupBox groupBoxSignalsicht1nach2;
    private System.Windows.Forms.LinkLabel linkLabelSignalsicht1nach2;
    private System.Windows.Forms.ListBox listBoxSignalsicht1nach2;
    private System.Windows.Forms.GroupBox groupBoxSignalsicht2nach1;
    /// <summary>
    /// LinkLabel of the group box for the 2nach1 signal list, despite its name; its Click handler
    /// opens help topic "Signalsicht1".
    /// </summary>
    private System.Windows.Forms.LinkLabel Signalsicht2nach1;
    private System.Windows.Forms.ListBox listBoxSignalsicht2nach1;
    private System.Windows.Forms.GroupBox groupBoxProgrammiergleis;
    private System.Windows.Forms.CheckBox checkBoxProgrammiergleis;
    private System.Windows.Forms.LinkLabel linkLabelProgrammiergleis;
    private System.Windows.Forms.GroupBox groupBoxGPA;
    private System.Windows.Forms.CheckBox checkBoxGPA;
    private System.Windows.Forms.LinkLabel linkLabelGPA;
    private System.Windows.Forms.GroupBox groupBoxPruefrichtung;
    private System.Windows.Forms.RadioButton radioButtonRichtung1;
    private System.Windows.Forms.RadioButton radioButtonRichtung2;
    private System.Windows.Forms.GroupBox groupBoxPruefkmh;
    private System.Windows.Forms.LinkLabel linkLabelPruefKmh;
    private System.Windows.Forms.TextBox textBoxPruefKmh;
    private System.Windows.Forms.LinkLabel linkLabelZielabschnitt;
    private System.Windows.Forms.ListBox listBoxZielabschnitt;
    private System.Windows.Forms.LinkLabel linkLabelPruefrichtung;
    /// <summary>
    /// buttonGoto, buttonGoto2 and buttonGoto3 jump in the main tree to the entry selected in the
    /// Gleisfreimeldung, Zugnummer and Zielabschnitt lists; their EnabledChanged handlers swap the
    /// icon.
    /// </summary>
    private System.Windows.Forms.Button buttonGoto;
    private System.Windows.Forms.Button buttonGoto2;
    private System.Windows.Forms.Button buttonGoto3;
    private GroupBox groupBoxLupenDarstellung;
    private CheckBox checkBoxIsSelbstblock;
    private CheckBox checkBoxIsStrecke;
    private CheckBox checkBoxShowVerschlussSymbolLinks;
    private CheckBox checkBoxShowVerschlussSymbolRechts;
    private CheckBox checkBoxShowGFMSymbol2;
    private CheckBox checkBoxShowGFMSymbol1;
    private LinkLabel linkLabelLupenDarstellung;
    private CheckBox checkBoxOnlyShowZN;
    private CheckBox checkBoxIsForeignESTW;
    private GroupBox groupBoxExtStw;
    private GroupBox groupBoxExtStellwerkGUID;
    private LinkLabel linkLabelExtStellwerkGUID;
    private TextBox textBoxExtStellwerkGUID;
    private GroupBox groupBoxExtGleisGrpID;
    private LinkLabel linkLabelExtGleisGrpID;
    private TextBox textBoxExtGleisGrpID;
    private LinkLabel linkLabelExtKomm;
    /// <summary>
    /// Candidate visible tracks for an invisible sub-track; shown only while
    /// checkBoxUnsichtbaresTeilgleis is checked.
    /// </summary>
    private ListBox listBoxSichtbaresGleis;
    /// <summary>
    /// Checking it shows listBoxSichtbaresGleis and hides the Zugnummer group, the
    /// external-interlocking group and the Lupen display checkboxes.
    /// </summary>
    private CheckBox checkBoxUnsichtbaresTeilgleis;
    private GroupBox groupBoxSpurbreite;
    private RadioButton radioButtonSpur1;
    private RadioButton radioButtonSpurNull;
    private RadioButton radioButtonSpurH0;
    private RadioButton radioButtonSpurTT;
    private RadioButton radioButtonSpurN;
    private RadioButton radioButtonSpurZ;
    private GroupBox groupBoxLoksteuerung;
    private Button buttonLoksteuerung;
    private GroupBox groupBoxInvertLokSymbol;
    private CheckBox checkBoxInvertLokSymbol;
    private LinkLabel linkLabelInvertLokSymbol;

    /// <summary>
    /// Index of the "[nicht vorhanden]" entry in listBoxGleisfreimeldung. It is -1 until the first
    /// load; afterwards it is 0, because that entry is added first to a freshly cleared list.
    /// SetValuesToObj compares against it to store null.
    /// </summary>
    private int m_gfMnVhIndex = -1;
    /// <summary>
    /// Index of the "[nicht vorhanden]" entry in listBoxZugnummer, 0 after each load;
    /// SetValuesToObj maps it to a null Zugnummer.
    /// </summary>
    private int m_zNnVhIndex = -1;
    /// <summary>
    /// Index of the "[nicht vorhanden]" entry in listBoxSignalsicht2nach1, not in the 1nach2 list,
    /// despite the digit in the name.
    /// </summary>
    private int m_sg1NVhIndex = -1;
    /// <summary>
    /// Index of the "[nicht vorhanden]" entry in listBoxSignalsicht1nach2; the two signal index
    /// fields are crossed relative to their names.
    /// </summary>
    private int m_sg2NVhIndex = -1;

    /// <summary>
    /// Used by ValidatingEditfelder for the name box. It allows letters, digits and underscore; the
    /// "*" lets an empty text pass, so emptiness is reported by the TextChanged handler instead.
    /// For example "Gl_12a" passes and "Gl 12" fails.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex m_ValidateInputs = new System.Text.RegularExpressions.Regex(@"^[0-9A-Za-z_]*$");
    /// <summary>
    /// Same as the pattern above but uppercase only. It is used for Stellbefehl and the external
    /// group ID: "AB_1" passes, "ab" fails.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex m_ValidateInputsGr = new System.Text.RegularExpressions.Regex(@"^[0-9A-Z_]*$");
    /// <summary>
    /// Digits only, empty allowed. "120" passes, while "-5" and "1.5" fail, which is why the
    /// message speaks of numbers &gt;= 0.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex m_ValidateZahlen = new System.Text.RegularExpressions.Regex(@"^[0-9]*$");
    /// <summary>
    /// Checks only the character set of the external GUID box: hex digits and hyphens in any order.
    /// Group layout and length are judged separately by m_objRef.IsValidGuid in the TextChanged
    /// handler.
    /// </summary>
    private readonly System.Text.RegularExpressions.Regex m_validateGuid = new System.Text.RegularExpressions.Regex(@"^[0-9A-Fa-f-]*$");


    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Builds the designer controls only; Init and SetObjRef must follow before the control is
    /// usable.
    /// </summary>
    public Gleisgruppe()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }
    /// <summary>
    /// Stores the main form; it must be called once before any object is loaded, because
    /// GetValuesFromObj writes to its labelEditObjectType.
    /// </summary>
    public void Init(Form1 frmForm1)
    {
      m_frmForm1 = frmForm1;
    }
    /// <summary>
    /// Mirrors the flag into buttonApply.Enabled, so Apply is clickable exactly while the flag is
    /// true. Every edit handler sets it to true, SetValuesToObj clears it last, and
    /// GetValuesFromObj finishes by assigning its own computed value.
    /// </summary>
    public bool ValueChanged
    {
      set
      {
        m_bValueChanged = value;
        if (m_bValueChanged == true)
        {
          //wenn Änderungen vorliegen, dann ist Übernehmen Button aktiv
          buttonApply.Enabled = true;
        }
        else
        {
          //wenn keine Änderungen vorliegen, dann ist Übernehmen Button inaktiv
          buttonApply.Enabled = false;
        }
      }
      get
      {
        return m_bValueChanged;
      }
    }

    /// <summary>
    /// Called by the main form on selection changes. Reselecting the same object does nothing,
    /// which keeps edits not yet applied in the controls. Passing null detaches both the reference
    /// and the shared Einbaurichtung view.
    /// </summary>
    public void SetObjRef(IIconSelection obj)
    {
      // Compared before m_objRef is replaced. A different reference triggers a full reload; the
      // same reference leaves the controls untouched.
      bool neueGruppe = (m_objRef != obj);
      if (obj != null)
      {
        // The "as" cast yields null for any other IIconSelection type. GetValuesFromObj then does
        // nothing, but the view is still reparented below.
        m_objRef = obj as ESTWRootGleisgruppe;
        if (neueGruppe)
        {
          // Loads the controls first; GetValuesFromObj ends by handing m_objRef to
          // spurGruppenAnsicht, and only then is that view attached to this control.
          this.GetValuesFromObj();
          //Editor für Einbaurichtung dem neuen Objekt zuordnen
          Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
        }
      }
      else
      {
        // The view's object is cleared as well as its parent, so it no longer shows the previous
        // group's Einbaurichtung.
        m_objRef = null;
        //Editor für Einbaurichtung von diesem Objekt abhängen, vom Parent entfernen
        Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
        Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
      }
    }

    /// <summary>
    /// Rebuilds every control and every selection list from m_objRef and the arrays in
    /// Form1.m_estwRoot, then sets each ErrorProvider marker. Assigning Text, Checked or
    /// SelectedIndex fires the matching change handlers, which already set ValueChanged and errors
    /// on their own. The final ValueChanged assignment therefore decides the Apply state, and the
    /// explicit SetError calls here overwrite what the handlers left.
    /// </summary>
    private void GetValuesFromObj()
    {
      if (m_objRef != null)
      {
        // Ends up as the new ValueChanged value, so true means Apply stays enabled. It becomes
        // true only when the stored UnsichtbaresTeilgleis names a track missing from the candidate
        // list, because the form then already differs from the object.
        bool bSetValueChangedToFalse = false;
        // m_objRef is already assigned here, which the TextChanged handlers fired by these
        // assignments rely on.
        textBoxName.Text = m_objRef.Name;
        textBoxStellbefehl.Text = m_objRef.Stellbefehl;
        textBoxGleislaenge.Text = m_objRef.Gleislaenge;
        textBoxKmhMaxGerade.Text = m_objRef.KmhMaxGerade;
        // An unlisted Spurbreite value hits the empty default, so the radio buttons keep whatever
        // the previous object left checked.
        switch (m_objRef.LOKSteuerung.Spurbreite)
        {
          case SpurbreiteType.SpurZ:
            radioButtonSpurZ.Checked = true;
            break;
          case SpurbreiteType.SpurN:
            radioButtonSpurN.Checked = true;
            break;
          case SpurbreiteType.SpurTT:
            radioButtonSpurTT.Checked = true;
            break;
          case SpurbreiteType.SpurH0:
            radioButtonSpurH0.Checked = true;
            break;
          case SpurbreiteType.SpurNull:
            radioButtonSpurNull.Checked = true;
            break;
          case SpurbreiteType.SpurEins:
            radioButtonSpur1.Checked = true;
            break;
          default:
            break;
        }

        //Liste aller sichtbaren Gleise ohne das aktuelle Gleis und ohne Teilgleise
        listBoxSichtbaresGleis.Items.Clear();
        // Entries with an empty ID are skipped everywhere in this method, so they never appear in
        // any list and cannot be selected.
        int iSpg = Form1.m_estwRoot.AllGleisgruppen.Length;
        for (int i = 0; i < iSpg; i++)
        {
          ESTWRootGleisgruppe SpGruppe = Form1.m_estwRoot.AllGleisgruppen[i];
          // Excludes the group itself and every group that is already an invisible sub-track. An
          // invisible track can therefore only forward to a track that is itself visible.
          if (!string.IsNullOrEmpty(SpGruppe.ID) && (m_objRef.ID != SpGruppe.ID) && string.IsNullOrEmpty(SpGruppe.UnsichtbaresTeilgleis))
          {
            listBoxSichtbaresGleis.Items.Add(String.Format("[{0}] {1}", SpGruppe.ID, SpGruppe.Name));
          }
        }
        //ist das Gleis unsichtbar, dann muss das sichtbare Gleis zum unsichtbaren Gleis rausgesucht werden
        if (!string.IsNullOrEmpty(m_objRef.UnsichtbaresTeilgleis))
        {
          // ListBox.FindString is a case-insensitive prefix search. The closing "] " keeps a
          // stored "G01" from matching "[G012] ...", because after "G01" the entry continues with
          // "2" and not "]".
          int selectIndex = listBoxSichtbaresGleis.FindString("[" + m_objRef.UnsichtbaresTeilgleis + "] ");
          if (selectIndex >= 0)
          {
            listBoxSichtbaresGleis.SelectedIndex = selectIndex;
            checkBoxUnsichtbaresTeilgleis.Checked = true;
          }
          else
          {
            checkBoxUnsichtbaresTeilgleis.Checked = false;
            // The stored reference points at a track that is no longer a candidate. The box is
            // unchecked, so applying stores null, and the flag keeps Apply enabled for that.
            bSetValueChangedToFalse = true;
          } 
        }
        else
        {
          checkBoxUnsichtbaresTeilgleis.Checked = false;
        }

        //Fehler markieren
        if (checkBoxUnsichtbaresTeilgleis.Checked)
        {
          if (listBoxSichtbaresGleis.SelectedIndex >= 0)
          {
            listBoxSichtbaresGleis.Visible = true;
            errorProvider.SetError(listBoxSichtbaresGleis, "");
          }
          else
          {
            listBoxSichtbaresGleis.Visible = true;
            errorProvider.SetError(listBoxSichtbaresGleis, "Auswahl fehlt");
          }
        }
        else
        {
          listBoxSichtbaresGleis.Visible = false;
          errorProvider.SetError(listBoxSichtbaresGleis, "");
        }

        // Clearing the items also drops the previous selection. The "none" entry is added first,
        // so its index is 0 and every real group lies at index 1 or above.
        listBoxGleisfreimeldung.Items.Clear();
        m_gfMnVhIndex = listBoxGleisfreimeldung.Items.Add("[nicht vorhanden]");
        int iSpgfm = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
        for (int i = 0; i < iSpgfm; i++)
        {
          ESTWRootGleisfreimeldegruppe SpGfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
          if (!string.IsNullOrEmpty(SpGfm.ID))
          {
            listBoxGleisfreimeldung.Items.Add(String.Format("[{0}] {1}", SpGfm.ID, SpGfm.Name));
          }
        }
        if (!string.IsNullOrEmpty(m_objRef.Gleisfreimeldung))
        {
          // A result of 0 would be the "none" entry, so only a positive index counts as found. A
          // stored ID that matches no group falls back to "[nicht vorhanden]" with the goto button
          // disabled.
          int selectIndex = listBoxGleisfreimeldung.FindString("[" + m_objRef.Gleisfreimeldung + "]");
          if (selectIndex > 0)
          {
            listBoxGleisfreimeldung.SelectedIndex = selectIndex;
            this.buttonGoto.Enabled = true;
          }
          else
          {
            listBoxGleisfreimeldung.SelectedIndex = m_gfMnVhIndex;
            this.buttonGoto.Enabled = false;
          }
        }
        else
        {
          listBoxGleisfreimeldung.SelectedIndex = m_gfMnVhIndex;
          this.buttonGoto.Enabled = false;
        }
        // Built like the Gleisfreimeldung list: "none" at index 0, then every ZN group with a
        // non-empty ID, selected by the same positive-index rule.
        listBoxZugnummer.Items.Clear();
        m_zNnVhIndex = listBoxZugnummer.Items.Add("[nicht vorhanden]");
        int iSpZNGruppes = Form1.m_estwRoot.AllZNGruppen.Length;
        for (int i = 0; i < iSpZNGruppes; i++)
        {
          ESTWRootZNGruppe SpZNGruppe = Form1.m_estwRoot.AllZNGruppen[i];
          if (!string.IsNullOrEmpty(SpZNGruppe.ID))
          {
            listBoxZugnummer.Items.Add(String.Format("[{0}] {1}", SpZNGruppe.ID, SpZNGruppe.Name));
          }
        }
        if (!string.IsNullOrEmpty(m_objRef.Zugnummer))
        {
          int selectIndex = listBoxZugnummer.FindString("[" + m_objRef.Zugnummer + "]");
          if (selectIndex > 0)
          {
            listBoxZugnummer.SelectedIndex = selectIndex;
            this.buttonGoto2.Enabled = true;
          }
          else
          {
            listBoxZugnummer.SelectedIndex = m_zNnVhIndex;
            this.buttonGoto2.Enabled = false;
          }
        }
        else
        {
          listBoxZugnummer.SelectedIndex = m_zNnVhIndex;
          this.buttonGoto2.Enabled = false;
        }
        // The checkbox is written on every load, so it never keeps the previous object's state.
        if (m_objRef.Programmiergleis == true)
          checkBoxProgrammiergleis.Checked = true;
        else
          checkBoxProgrammiergleis.Checked = false;
        // Checked only when the value is both specified and true; SetValuesToObj writes the pair
        // back together.
        if (m_objRef.ShowInvertierteFahrzeugSymbolRichtungSpecified == true && m_objRef.ShowInvertierteFahrzeugSymbolRichtung == true)
          checkBoxInvertLokSymbol.Checked = true;
        else
          checkBoxInvertLokSymbol.Checked = false;
        //Lupen Darstellung
        if (m_objRef.IsSelbstblock == true)
          checkBoxIsSelbstblock.Checked = true;
        else
          checkBoxIsSelbstblock.Checked = false;
        if (m_objRef.IsForeignESTW == true)
          checkBoxIsForeignESTW.Checked = true;
        else
          checkBoxIsForeignESTW.Checked = false;
        if (m_objRef.OnlyShowZN == true)
          checkBoxOnlyShowZN.Checked = true;
        else
          checkBoxOnlyShowZN.Checked = false;

        //externes Stellwerk
        textBoxExtStellwerkGUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
        textBoxExtGleisGrpID.Text = "";

        // External data is loaded only for foreign or ZN-only tracks. For other tracks the boxes
        // keep the reset values, and SetValuesToObj later stores ext_StwGleisgruppe as null.
        if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
        {
          if (m_objRef.ext_StwGleisgruppe != null)
          {
            ESTWRootGleisgruppeExt_StwGleisgruppe extStwGleisGrp = m_objRef.ext_StwGleisgruppe;
            textBoxExtStellwerkGUID.Text = extStwGleisGrp.Value;
            textBoxExtGleisGrpID.Text = extStwGleisGrp.ext_GleisgruppenID;
          }
        }

        //externes Stellwerk
        if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
        {
          // GUID rules apply only while either flag is checked: empty gives "Eingabewert fehlt",
          // otherwise m_objRef.IsValidGuid decides.
          if (textBoxExtStellwerkGUID.Text.Length == 0)
          {
            errorProvider.SetError(this.textBoxExtStellwerkGUID, "Eingabewert fehlt");
          }
          else if (this.m_objRef.IsValidGuid(textBoxExtStellwerkGUID.Text) == false)
          {
            errorProvider.SetError(this.textBoxExtStellwerkGUID, "Wert oder Format der GUID ungültig.");
          }
          else
          {
            errorProvider.SetError(this.textBoxExtStellwerkGUID, "");
          }
        }
        else
        {
          errorProvider.SetError(this.textBoxExtStellwerkGUID, "");
        }
        // The external ID check tests only length and first letter. "G123" passes, while "G12" and
        // "H123" get the "Gnnn" message.
        if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
        {
          if (textBoxExtGleisGrpID.Text.Length == 0)
          {
            errorProvider.SetError(this.textBoxExtGleisGrpID, "Eingabewert fehlt");
          }
          else if (textBoxExtGleisGrpID.Text.Length != 4 || textBoxExtGleisGrpID.Text.Substring(0, 1) != "G")
          {
            errorProvider.SetError(this.textBoxExtGleisGrpID, "ID ungültig. Gnnn erwartet. n = 0-9");
          }
          else
          {
            errorProvider.SetError(this.textBoxExtGleisGrpID, "");
          }
        }
        else
        {
          errorProvider.SetError(this.textBoxExtGleisGrpID, "");
        }

        //Lupen Darstellung
        if (m_objRef.ShowVerschlussSymbolLinks == true)
          checkBoxShowVerschlussSymbolLinks.Checked = true;
        else
          checkBoxShowVerschlussSymbolLinks.Checked = false;
        if (m_objRef.ShowVerschlussSymbolRechts == true)
          checkBoxShowVerschlussSymbolRechts.Checked = true;
        else
          checkBoxShowVerschlussSymbolRechts.Checked = false;
        if (m_objRef.IsStrecke == true)
          checkBoxIsStrecke.Checked = true;
        else
          checkBoxIsStrecke.Checked = false;
        if (m_objRef.ShowGFMSymbol1 == true)
          checkBoxShowGFMSymbol1.Checked = true;
        else
          checkBoxShowGFMSymbol1.Checked = false;
        if (m_objRef.ShowGFMSymbol2 == true)
          checkBoxShowGFMSymbol2.Checked = true;
        else
          checkBoxShowGFMSymbol2.Checked = false;


        //Geschwindigkeitsprüfung
        checkBoxGPA.Checked = false;
        this.listBoxZielabschnitt.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
        this.listBoxZielabschnitt.Enabled = false;
        this.groupBoxPruefrichtung.Enabled = false;
        this.groupBoxPruefkmh.Enabled = false;
        this.linkLabelZielabschnitt.Enabled = false;
        this.linkLabelPruefrichtung.Enabled = false;
        this.radioButtonRichtung1.Checked = false;
        this.radioButtonRichtung2.Checked = false;
        this.textBoxPruefKmh.Text = null;
        this.listBoxZielabschnitt.Items.Clear();
        // A non-null KmhPrfg means the speed check is in use; the whole section is then enabled
        // and filled from it.
        if (m_objRef.KmhPrfg != null)
        {
          checkBoxGPA.Checked = true;
          this.listBoxZielabschnitt.BackColor = System.Drawing.SystemColors.Window;
          this.listBoxZielabschnitt.Enabled = true;
          this.groupBoxPruefrichtung.Enabled = true;
          this.groupBoxPruefkmh.Enabled = true;
          this.linkLabelZielabschnitt.Enabled = true;
          this.linkLabelPruefrichtung.Enabled = true;
          // The enum maps crosswise: Item1nach2 checks radioButtonRichtung2 and Item2nach1 checks
          // radioButtonRichtung1. SetValuesToObj applies the inverse mapping. Any other value
          // leaves both unchecked, which gets the error below.
          if (m_objRef.KmhPrfg.Pruefrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
          {
            radioButtonRichtung2.Checked = true;
          }
          else if (m_objRef.KmhPrfg.Pruefrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            radioButtonRichtung1.Checked = true;
          }
          textBoxPruefKmh.Text = m_objRef.KmhPrfg.MaxKmh;
          //Liste aller sichtbaren Gleise ohne das aktuelle Gleis
          this.listBoxZielabschnitt.Items.Clear();
          // Unlike the visible-track list, this list keeps invisible sub-tracks and excludes only
          // the group itself and empty IDs.
          int iC2 = Form1.m_estwRoot.AllGleisgruppen.Length;
          for (int iL = 0; iL < iC2; iL++)
          {
            ESTWRootGleisgruppe grpTmp = Form1.m_estwRoot.AllGleisgruppen[iL];
            if (!string.IsNullOrEmpty(grpTmp.ID) && grpTmp.ID != m_objRef.ID)
            {
              this.listBoxZielabschnitt.Items.Add(String.Format("[{0}] {1}", grpTmp.ID, grpTmp.Name));
            }
          }
          if (!string.IsNullOrEmpty(m_objRef.KmhPrfg.ZielAbschnitt))
          {
            // This list has no "none" entry, so index 0 is a real group and ">= 0" is the found
            // test.
            int selectIndex = listBoxZielabschnitt.FindString("[" + m_objRef.KmhPrfg.ZielAbschnitt + "]");
            if (selectIndex >= 0)
            {
              this.listBoxZielabschnitt.SelectedIndex = selectIndex;
            }
          }
          if (this.listBoxZielabschnitt.SelectedIndex >= 0)
          {
            this.errorProvider.SetError(this.listBoxZielabschnitt, "");
            this.buttonGoto3.Enabled = true;
          }
          else
          {
            errorProvider.SetError(this.listBoxZielabschnitt, "Auswahl fehlt");
            this.buttonGoto3.Enabled = false;
          }
          // Both direction errors are always attached to radioButtonRichtung1, and the radio
          // handlers clear them there too.
          if (this.radioButtonRichtung1.Checked == false && this.radioButtonRichtung2.Checked == false)
            this.errorProvider.SetError(this.radioButtonRichtung1, "Auswahl fehlt");
          //Fehler setzen
          if (textBoxPruefKmh.Text.Length == 0)
          {
            errorProvider.SetError(this.textBoxPruefKmh, "Eingabewert fehlt");
          }
          else if (ESTWRootGleisgruppe.IsValidKmhMax(textBoxPruefKmh.Text) == false)
          {
            errorProvider.SetError(this.textBoxPruefKmh, "Ungültiger Zahlenwert (richtig n >= 0)");
          }
          else
          {
            errorProvider.SetError(this.textBoxPruefKmh, "");
          }
        }
        else
        {
          this.buttonGoto3.Enabled =  false;
        }

        //Liste aller Signale
        this.listBoxSignalsicht2nach1.Items.Clear();
        this.listBoxSignalsicht1nach2.Items.Clear();
        m_sg1NVhIndex = listBoxSignalsicht2nach1.Items.Add("[nicht vorhanden]");
        m_sg2NVhIndex = listBoxSignalsicht1nach2.Items.Add("[nicht vorhanden]");
        errorProvider.SetError(this.listBoxSignalsicht1nach2, "");
        errorProvider.SetError(this.listBoxSignalsicht2nach1, "");

        int iSG = Form1.m_estwRoot.AllSignalgruppen.Length;
        for (int i = 0; i < iSG; i++)
        {
          ESTWRootSignalgruppe sgTmp = Form1.m_estwRoot.AllSignalgruppen[i];
          if (!string.IsNullOrEmpty(sgTmp.ID))
          {
            listBoxSignalsicht2nach1.Items.Add(String.Format("[{0}] {1}", sgTmp.ID, sgTmp.Name));
            listBoxSignalsicht1nach2.Items.Add(String.Format("[{0}] {1}", sgTmp.ID, sgTmp.Name));
          }
        }
        // Every stored signal ID found at a positive index is added to the selection. An ID that
        // matches nothing, or an empty or null array, selects the "none" entry instead.
        if (m_objRef.Signalsicht2nach1 != null)
        {
          if (m_objRef.Signalsicht2nach1.Length > 0)
          {
            int icount = m_objRef.Signalsicht2nach1.Length;
            for (int i = 0; i < icount; i++)
            {
              int selectIndex = listBoxSignalsicht2nach1.FindString("[" + m_objRef.Signalsicht2nach1[i] + "]");
              if (selectIndex > 0)
              {
                listBoxSignalsicht2nach1.SetSelected(selectIndex, true);
              }
              else
              {
                listBoxSignalsicht2nach1.SelectedIndex = m_sg1NVhIndex;
              }
            }
          }
          else
          {
            listBoxSignalsicht2nach1.SelectedIndex = m_sg1NVhIndex;
          }
        }
        else
        {
          listBoxSignalsicht2nach1.SelectedIndex = m_sg1NVhIndex;
        }
        if (m_objRef.Signalsicht1nach2 != null)
        {
          if (m_objRef.Signalsicht1nach2.Length > 0)
          {
            int icount = m_objRef.Signalsicht1nach2.Length;
            for (int i = 0; i < icount; i++)
            {
              int selectIndex = listBoxSignalsicht1nach2.FindString("[" + m_objRef.Signalsicht1nach2[i] + "]");
              if (selectIndex > 0)
              {
                listBoxSignalsicht1nach2.SetSelected(selectIndex, true);
              }
              else
              {
                listBoxSignalsicht1nach2.SelectedIndex = m_sg2NVhIndex;
              }
            }
          }
          else
          {
            listBoxSignalsicht1nach2.SelectedIndex = m_sg2NVhIndex;
          }
        }
        else
        {
          listBoxSignalsicht1nach2.SelectedIndex = m_sg2NVhIndex;
        }
        //Fehler setzen

        if (string.IsNullOrEmpty(this.textBoxName.Text) == true)
        {
          errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
        }
        else if (m_objRef.IsUniqueName(this.textBoxName.Text) == false && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
        }
        else
        {
          errorProvider.SetError(this.textBoxName, "");
        }
        // The Gleisfreimeldung selection is only demanded for tracks that are neither foreign nor
        // ZN-only.
        if (this.listBoxGleisfreimeldung.SelectedIndex < 0 && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
        }
        else
        {
          errorProvider.SetError(listBoxGleisfreimeldung, "");
        }
        if (this.listBoxZugnummer.SelectedIndex < 0)
        {
          errorProvider.SetError(listBoxZugnummer, "Auswahl fehlt");
        }
        else
        {
          // Index 0 is the "none" entry and needs no duplicate check. For a real group, the five
          // characters after "[" are passed to IsMultipleZnUsage.
          if (this.listBoxZugnummer.SelectedIndex > 0)
          {
            string strTmp = this.listBoxZugnummer.SelectedItem.ToString();
            string Zugnrgpe = strTmp.Substring(1, 5);
            if (m_objRef.IsMultipleZnUsage(Zugnrgpe) == true)
            {
              errorProvider.SetError(listBoxZugnummer, "ZN Gruppe wird mehrfach verwendet");
            }
            else
            {
              errorProvider.SetError(listBoxZugnummer, "");
            }
          }
          else
          {
            errorProvider.SetError(listBoxZugnummer, "");
          }
        }


        // The order of checks decides the message: an empty text first, then lowercase characters,
        // and only then uniqueness, which foreign and ZN-only tracks skip.
        if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text) == true)
        {
          errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
        }
        else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
        {
          errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
        }
        else if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
        }
        else
        {
          errorProvider.SetError(this.textBoxStellbefehl, "");
        }
        // Length is required and must pass IsValidGleisLength only for tracks that are neither
        // foreign nor ZN-only; other tracks get no marker either way.
        if (this.textBoxGleislaenge.Text.Length == 0 && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
        }
        else if (m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false && ESTWRootGleisgruppe.IsValidGleisLength(this.textBoxGleislaenge.Text) == false)
        {
          errorProvider.SetError(this.textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
        }
        else
        {
          errorProvider.SetError(this.textBoxGleislaenge, "");
        }
        // This check goes through ESTWRootWeichengruppe.IsValidKmhMax, while
        // textBoxKmhMaxGerade_TextChanged uses ESTWRootGleisgruppe.IsValidKmhMax.
        if (this.textBoxKmhMaxGerade.Text.Length == 0 && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
        }
        else if (ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxGerade.Text) == false && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
        {
          errorProvider.SetError(this.textBoxKmhMaxGerade, "Ungültiger Zahlenwert (richtig n >= 0)");
        }
        else
        {
          errorProvider.SetError(this.textBoxKmhMaxGerade, "");
        }


        // Passed only after the controls are filled; SetObjRef attaches the view to this control
        // afterwards.
        Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);

        this.m_frmForm1.labelEditObjectType.Text = "Spurgruppe Gleis";

        //ValueChanged immer im Zweig setzen sonst keine Anzeige mehr
        this.ValueChanged = bSetValueChangedToFalse;

      }
    }

    private void linkLabelName_Click(object sender, System.EventArgs e)
    {
      // Each link handler opens a HelpDialog with this control as owner. The topic key is the
      // string passed together with typeof(Gleisgruppe).
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Name");
      helpDial.Show(this);
    }

    private void linkLabelStellbefehl_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Stellbefehl");
      helpDial.Show(this);
    }

    private void linkLabelKmhMaxGerade_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "KmhMaxGerade");
      helpDial.Show(this);
    }

    private void linkLabelGleislaenge_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Gleislaenge");
      helpDial.Show(this);
    }

    private void linkLabelProgrammiergleis_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Programmiergleis");
      helpDial.Show(this);
    }

    private void linkLabelGleisfreimeldung_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Gleisfreimeldung");
      helpDial.Show(this);
    }

    private void linkLabelZugnummer_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Zugnummer");
      helpDial.Show(this);
    }

    private void Signalsicht2nach1_Click(object sender, System.EventArgs e)
    {
      // The LinkLabel named Signalsicht2nach1 opens topic "Signalsicht1", matching the "Richtung
      // 1" group box it sits in.
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Signalsicht1");
      helpDial.Show(this);
    }

    private void linkLabelSignalsicht1nach2_Click(object sender, System.EventArgs e)
    {
      // The 1nach2 link opens topic "Signalsicht2", matching the "Richtung 2" group box.
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Signalsicht2");
      helpDial.Show(this);
    }

    private void linkLabelGPA_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Geschwindigkeitspruefung");
      helpDial.Show(this);
    }

    private void linkLabelZielabschnitt_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Zielabschnitt");
      helpDial.Show(this);
    }

    private void linkLabelPruefKmh_Click(object sender, System.EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "PruefKmh");
      helpDial.Show(this);
    }

    private void linkLabelPruefrichtung_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "Pruefrichtung");
      helpDial.Show(this);
    }

    /// <summary>
    /// Also fires during GetValuesFromObj. Here uniqueness is tested whatever the foreign and
    /// ZN-only flags are, so typing can flag a foreign track's name that loading left unmarked.
    /// </summary>
    private void textBoxName_TextChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (textBoxName.Text.Length == 0)
      {
        errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
      }
      else if (m_objRef.IsUniqueName(this.textBoxName.Text) == false)
      {
        errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
      }
      else
      {
        errorProvider.SetError(this.textBoxName, "");
      }
    }

    /// <summary>
    /// Applies the same order as the load-time check, but the uniqueness test here is not skipped
    /// for foreign or ZN-only tracks.
    /// </summary>
    private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text) == true)
      {
        errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
      }
      else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
      {
        errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");

      }
      else if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
      {
        errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
      }
      else
      {
        errorProvider.SetError(this.textBoxStellbefehl, "");
      }

    }

    /// <summary>
    /// An empty text always gets "Eingabewert fehlt" here; the foreign and ZN-only exemption used
    /// at load time does not apply while typing.
    /// </summary>
    private void textBoxKmhMaxGerade_TextChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (textBoxKmhMaxGerade.Text.Length == 0)
      {
        errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
      }
      else if (ESTWRootGleisgruppe.IsValidKmhMax(this.textBoxKmhMaxGerade.Text) == false)
      {
        errorProvider.SetError(this.textBoxKmhMaxGerade, "Ungültiger Zahlenwert (richtig n >= 0)");
      }
      else
      {
        errorProvider.SetError(this.textBoxKmhMaxGerade, "");
      }
    }

    /// <summary>
    /// The exemption reads m_objRef's stored flags. Toggling the foreign or ZN-only checkbox
    /// changes this validation only after Apply.
    /// </summary>
    private void textBoxGleislaenge_TextChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (textBoxGleislaenge.Text.Length == 0 && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
      {
        errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
      }
      else if (m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false && ESTWRootGleisgruppe.IsValidGleisLength(this.textBoxGleislaenge.Text) == false)
      {
        errorProvider.SetError(this.textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
      }
      else
      {
        errorProvider.SetError(this.textBoxGleislaenge, "");
      }
    }

    /// <summary>
    /// The "none" entry at index 0, or a foreign or ZN-only track, clears the error and disables
    /// goto even when a real group is selected. Index -1 gives "Auswahl fehlt".
    /// </summary>
    private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.listBoxGleisfreimeldung.SelectedIndex == 0 || m_objRef.IsForeignESTW == true || m_objRef.OnlyShowZN == true)
      {
        errorProvider.SetError(listBoxGleisfreimeldung, "");
        this.buttonGoto.Enabled = false;
      }
      else if (this.listBoxGleisfreimeldung.SelectedIndex > 0)
      {
        errorProvider.SetError(listBoxGleisfreimeldung, "");
        this.buttonGoto.Enabled = true;
      }
      else
      {
        errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
        this.buttonGoto.Enabled = false;
      }
    }

    /// <summary>
    /// A real group is checked for multiple use by its five characters after "[". Goto stays
    /// enabled even when the duplicate error is shown.
    /// </summary>
    private void listBoxZugnummer_SelectedValueChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.listBoxZugnummer.SelectedIndex == 0)
      {
        errorProvider.SetError(listBoxZugnummer, "");
        this.buttonGoto2.Enabled = false;
      }
      else if (this.listBoxZugnummer.SelectedIndex > 0)
      {
        string strTmp = this.listBoxZugnummer.SelectedItem.ToString();
        string Zugnrgpe = strTmp.Substring(1, 5);
        if (m_objRef.IsMultipleZnUsage(Zugnrgpe) == true)
        {
          errorProvider.SetError(listBoxZugnummer, "ZN Gruppe wird mehrfach verwendet");
        }
        else
        {
          errorProvider.SetError(listBoxZugnummer, "");
        }
        this.buttonGoto2.Enabled = true;
      }
      else
      {
        errorProvider.SetError(listBoxZugnummer, "Auswahl fehlt");
        this.buttonGoto2.Enabled = false;
      }
    }

    /// <summary>
    /// Any selection clears the error, including the "none" entry, so the error appears only when
    /// nothing at all is selected.
    /// </summary>
    private void listBoxSignalsicht2nach1_SelectedValueChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.listBoxSignalsicht2nach1.SelectedIndex >= 0)
      {
        errorProvider.SetError(listBoxSignalsicht2nach1, "");
      }
      else
      {
        errorProvider.SetError(listBoxSignalsicht2nach1, "Auswahl fehlt");
      }

    }

    private void listBoxSignalsicht1nach2_SelectedValueChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.listBoxSignalsicht1nach2.SelectedIndex >= 0)
      {
        errorProvider.SetError(listBoxSignalsicht1nach2, "");
      }
      else
      {
        errorProvider.SetError(listBoxSignalsicht1nach2, "Auswahl fehlt");
      }

    }

    /// <summary>
    /// The missing-selection error is suppressed while the speed check is off; the goto button
    /// follows the selection alone.
    /// </summary>
    private void listBoxZielabschnitt_SelectedValueChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.listBoxZielabschnitt.SelectedIndex >= 0 || this.checkBoxGPA.Checked==false)
      {
        errorProvider.SetError(listBoxZielabschnitt, "");
      }
      else
      {
        errorProvider.SetError(listBoxZielabschnitt, "Auswahl fehlt");
      }
      if(this.listBoxZielabschnitt.SelectedIndex >= 0)
      {
        this.buttonGoto3.Enabled = true;
      }
      else
      {
        this.buttonGoto3.Enabled = false;
      }

    }

    /// <summary>
    /// The same rules as the load-time check, with foreign and ZN-only tracks exempt from both the
    /// empty and the format error.
    /// </summary>
    private void textBoxPruefKmh_TextChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (textBoxPruefKmh.Text.Length == 0 && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
      {
        errorProvider.SetError(this.textBoxPruefKmh, "Eingabewert fehlt");
      }
      else if (ESTWRootGleisgruppe.IsValidKmhMax(this.textBoxPruefKmh.Text) == false && m_objRef.IsForeignESTW == false && m_objRef.OnlyShowZN == false)
      {
        errorProvider.SetError(this.textBoxPruefKmh, "Ungültiger Zahlenwert (richtig n >= 0)");
      }
      else
      {
        errorProvider.SetError(this.textBoxPruefKmh, "");
      }

    }

    /// <summary>
    /// Passes false so SetValuesToObj does not refresh the main form itself; the refresh follows
    /// here once, guarded by m_bGuiUpdate.
    /// </summary>
    private void buttonApply_Click(object sender, System.EventArgs e)
    {
      this.SetValuesToObj(false);
      
      m_bGuiUpdate = true;
      m_frmForm1.UpdateGleisgruppen();
      m_bGuiUpdate = false;

    }

    /// <summary>
    /// Discards the edits by reloading every control from m_objRef, which ends with ValueChanged
    /// reset, then refreshes the main form under the same guard as Apply.
    /// </summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.GetValuesFromObj();
      
      m_bGuiUpdate = true;
      m_frmForm1.UpdateGleisgruppen();
      m_bGuiUpdate = false;
    }

    /// <summary>
    /// Writes every control back into m_objRef and marks the whole data set changed through
    /// Form1.EstwChanged. Passing true makes it refresh the main form itself. ValueChanged is
    /// cleared at the end even when no object is set.
    /// </summary>
    public void SetValuesToObj(bool bGuiUpdate)
    {
      if (m_objRef != null)
      {
        Form1.EstwChanged = true;
        m_objRef.Name = this.textBoxName.Text;
        // An ID is created only when the object has none; an existing ID is never replaced.
        if (m_objRef.ID == null) //D.h. es wurde kein PlanPro File geladen, daher muss eine ID erst erzeugt werden.
          m_objRef.ID = m_objRef.CreateGleisgruppenId();
        m_objRef.Stellbefehl = this.textBoxStellbefehl.Text;
        // If no Spurbreite radio button is checked, the stored value stays unchanged.
        if (radioButtonSpurZ.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurZ;
        else if (this.radioButtonSpurN.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurN;
        else if (this.radioButtonSpurTT.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurTT;
        else if (this.radioButtonSpurH0.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurH0;
        else if (this.radioButtonSpurNull.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurNull;
        else if (this.radioButtonSpur1.Checked)
          m_objRef.LOKSteuerung.Spurbreite = SpurbreiteType.SpurEins;
        // Empty boxes are stored as null rather than as empty strings; the same holds for
        // KmhMaxGerade below.
        if (this.textBoxGleislaenge.Text.Length == 0)
          m_objRef.Gleislaenge = null;
        else
          m_objRef.Gleislaenge = this.textBoxGleislaenge.Text;
        if (this.textBoxKmhMaxGerade.Text.Length == 0)
          m_objRef.KmhMaxGerade = null;
        else
          m_objRef.KmhMaxGerade = this.textBoxKmhMaxGerade.Text;
        m_objRef.Programmiergleis = this.checkBoxProgrammiergleis.Checked;
        // Specified and value are written as a pair, so an unchecked box yields false/false rather
        // than an explicit false.
        if (this.checkBoxInvertLokSymbol.Checked == true)
        {
          m_objRef.ShowInvertierteFahrzeugSymbolRichtungSpecified = true;
          m_objRef.ShowInvertierteFahrzeugSymbolRichtung = true;
        }
        else
        {
          m_objRef.ShowInvertierteFahrzeugSymbolRichtungSpecified = false;
          m_objRef.ShowInvertierteFahrzeugSymbolRichtung = false;
        }
        m_objRef.IsSelbstblock = this.checkBoxIsSelbstblock.Checked;
        m_objRef.ShowVerschlussSymbolLinks = this.checkBoxShowVerschlussSymbolLinks.Checked;
        m_objRef.ShowVerschlussSymbolRechts = this.checkBoxShowVerschlussSymbolRechts.Checked;
        m_objRef.IsStrecke = this.checkBoxIsStrecke.Checked;
        m_objRef.ShowGFMSymbol1 = this.checkBoxShowGFMSymbol1.Checked;
        m_objRef.ShowGFMSymbol2 = this.checkBoxShowGFMSymbol2.Checked;
        m_objRef.IsForeignESTW = this.checkBoxIsForeignESTW.Checked;
        m_objRef.OnlyShowZN = this.checkBoxOnlyShowZN.Checked;

        //externes Stellwerk
        if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
        {
          // A new external object replaces any earlier one on each apply. An empty ID is stored as
          // null. The literal all-X text set by GetValuesFromObj, or an empty box, is stored as a
          // null Value.
          m_objRef.ext_StwGleisgruppe = new ESTWRootGleisgruppeExt_StwGleisgruppe();
          if (textBoxExtGleisGrpID.Text.Length > 0)
            m_objRef.ext_StwGleisgruppe.ext_GleisgruppenID = textBoxExtGleisGrpID.Text;
          else
            m_objRef.ext_StwGleisgruppe.ext_GleisgruppenID = null ;

          if (textBoxExtStellwerkGUID.Text.Length > 0 && textBoxExtStellwerkGUID.Text != "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX")
            m_objRef.ext_StwGleisgruppe.Value = textBoxExtStellwerkGUID.Text;
          else
            m_objRef.ext_StwGleisgruppe.Value = null;
        }
        else
        {
          // Tracks that are neither foreign nor ZN-only lose their external data entirely on
          // apply.
          m_objRef.ext_StwGleisgruppe = null;
        }

        //Geschwindigkeitsprüfung
        if (checkBoxGPA.Checked == true)
        {
          // A new KmhPrfg is built on each apply. MaxKmh is copied as typed, even when empty. With
          // neither radio button checked, the direction becomes Undefined.
          m_objRef.KmhPrfg = new ESTWRootGleisgruppeKmhPrfg();
          m_objRef.KmhPrfg.MaxKmh = textBoxPruefKmh.Text;
          if (this.radioButtonRichtung1.Checked == true)
            m_objRef.KmhPrfg.Pruefrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
          else if (this.radioButtonRichtung2.Checked == true)
            m_objRef.KmhPrfg.Pruefrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
          else
            m_objRef.KmhPrfg.Pruefrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
          if (this.listBoxZielabschnitt.SelectedIndex >= 0)
          {
            string strTmp = this.listBoxZielabschnitt.SelectedItem.ToString();
            // Takes the four characters after "[": for the entry "[G012] Einfahrt" the result is
            // "G012".
            m_objRef.KmhPrfg.ZielAbschnitt = strTmp.Substring(1, 4);
          }
          else
          {
            m_objRef.KmhPrfg.ZielAbschnitt = null;
          }
        }
        else
        {
          m_objRef.KmhPrfg = null;
        }

        //sichtbares Gleis
        if (checkBoxUnsichtbaresTeilgleis.Checked == true && listBoxSichtbaresGleis.SelectedIndex >= 0)
        {
          string strTmp = listBoxSichtbaresGleis.SelectedItem.ToString();
          m_objRef.UnsichtbaresTeilgleis = strTmp.Substring(1, 4);
        }
        else
        {
          m_objRef.UnsichtbaresTeilgleis = null;
        }

        if (this.listBoxZugnummer.SelectedIndex == this.m_zNnVhIndex)
        {
          m_objRef.Zugnummer = null;
        }
        else if (this.listBoxZugnummer.SelectedIndex > 0)
        {
          string strTmp = this.listBoxZugnummer.SelectedItem.ToString();
          // Takes five characters after "[", matching the length passed to IsMultipleZnUsage.
          m_objRef.Zugnummer = strTmp.Substring(1, 5);
        }
        else
        {
          m_objRef.Zugnummer = null;
        }

        // Removing Items[0] from SelectedItems deselects the "[nicht vorhanden]" entry in the list
        // itself, so it is never stored as a signal. For example "none" plus two signals gives
        // icount 2 and an array of their two IDs.
        ListBox.SelectedObjectCollection selObj = this.listBoxSignalsicht2nach1.SelectedItems;
        selObj.Remove(this.listBoxSignalsicht2nach1.Items[0]);
        int icount = selObj.Count;
        if (icount > 0)
        {
          string[] signalSichten = new string[icount];
          for (int i = 0; i < icount; i++)
          {
            // Items are the strings built with String.Format in GetValuesFromObj, so the cast
            // holds; four characters after "[" are kept.
            string strTmp = (string)selObj[i];
            signalSichten[i] = strTmp.Substring(1, 4);
          }
          m_objRef.Signalsicht2nach1 = signalSichten;
        }
        else
        {
          m_objRef.Signalsicht2nach1 = null;
          // With no signal left, the list shows "none" again and the object gets null instead of
          // an empty array.
          this.listBoxSignalsicht2nach1.SelectedIndex = 0;
        }
        selObj = this.listBoxSignalsicht1nach2.SelectedItems;
        // Same handling as the 2nach1 list: deselect "none", collect four-character IDs, or store
        // null and reselect index 0.
        selObj.Remove(this.listBoxSignalsicht1nach2.Items[0]);
        icount = selObj.Count;
        if (icount > 0)
        {
          string[] signalSichten = new string[icount];
          for (int i = 0; i < icount; i++)
          {
            string strTmp = (string)selObj[i];
            signalSichten[i] = strTmp.Substring(1, 4);
          }
          m_objRef.Signalsicht1nach2 = signalSichten;
        }
        else
        {
          m_objRef.Signalsicht1nach2 = null;
          this.listBoxSignalsicht1nach2.SelectedIndex = 0;
        }
        // The "none" index and any index that is not positive both clear Gleisfreimeldung; a real
        // group stores its four characters after "[".
        if (this.listBoxGleisfreimeldung.SelectedIndex == this.m_gfMnVhIndex)
        {
          m_objRef.Gleisfreimeldung = null;
        }
        else if (this.listBoxGleisfreimeldung.SelectedIndex > 0)
        {
          string strTmp = this.listBoxGleisfreimeldung.SelectedItem.ToString();
          m_objRef.Gleisfreimeldung = strTmp.Substring(1, 4);
        }
        else
        {
          m_objRef.Gleisfreimeldung = null;
        }

        // Einbaurichtung comes from the shared view that SetObjRef attached, not from a control of
        // this panel.
        m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;

        if(bGuiUpdate)
        {
          m_bGuiUpdate = true;
          m_frmForm1.UpdateGleisgruppen();
          m_bGuiUpdate = false;
        }
        // Checked after any refresh; a duplicate ID is reported on the name box because there is
        // no field for the ID.
        if (m_objRef != null && m_objRef.IsUniqueID() == false)
        {
          errorProvider.SetError(this.textBoxName, "ID ist nicht eindeutig");
        }
      }
      // Cleared last because the selection changes above fire SelectedValueChanged handlers that
      // set ValueChanged back to true.
      this.ValueChanged = false;
    }
    /// <summary>
    /// Returns true only when changes are pending, no refresh is running and the user answers Yes.
    /// It does not apply anything itself.
    /// </summary>
    public bool CheckValueChanged()
    {
      bool ret = false;
      if (this.ValueChanged == true && m_bGuiUpdate == false)
      {
        if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
        {
          ret = true;
        }
      }
      return ret;
    }

    private void checkBoxProgrammiergleis_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
    }

    /// <summary>
    /// Enabling rebuilds the target list with no selection, so "Auswahl fehlt" always appears until
    /// a group is picked. Disabling resets every speed-check control.
    /// </summary>
    private void checkBoxGPA_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.checkBoxGPA.Checked == true)
      {
        this.listBoxZielabschnitt.BackColor = System.Drawing.SystemColors.Window;
        this.listBoxZielabschnitt.Enabled = true;
        this.groupBoxPruefrichtung.Enabled = true;
        this.groupBoxPruefkmh.Enabled = true;
        this.linkLabelZielabschnitt.Enabled = true;
        this.linkLabelPruefrichtung.Enabled = true;

        // The list lists every other group with a non-empty ID, the same set GetValuesFromObj
        // builds.
        this.listBoxZielabschnitt.Items.Clear();
        //Liste aller sichtbaren gleisgruppen ohne das aktuelle Gleis
        int iC2 = Form1.m_estwRoot.AllGleisgruppen.Length;
        for (int iL = 0; iL < iC2; iL++)
        {
          ESTWRootGleisgruppe grpTmp = Form1.m_estwRoot.AllGleisgruppen[iL];
          if (!string.IsNullOrEmpty(grpTmp.ID) && grpTmp.ID != m_objRef.ID)
          {
            this.listBoxZielabschnitt.Items.Add(String.Format("[{0}] {1}", grpTmp.ID, grpTmp.Name));
          }
        }
        if (this.listBoxZielabschnitt.SelectedIndex > 0)
        {
          this.errorProvider.SetError(this.listBoxZielabschnitt, "");
        }
        else
        {
          errorProvider.SetError(this.listBoxZielabschnitt, "Auswahl fehlt");
        }
        if (textBoxPruefKmh.Text.Length == 0)
        {
          errorProvider.SetError(this.textBoxPruefKmh, "Eingabewert fehlt");
        }
        else if (ESTWRootGleisgruppe.IsValidKmhMax(this.textBoxPruefKmh.Text) == false)
        {
          errorProvider.SetError(this.textBoxPruefKmh, "Ungültiger Zahlenwert (richtig n >= 0)");
        }
        else
        {
          errorProvider.SetError(this.textBoxPruefKmh, "");
        }
        if (this.radioButtonRichtung1.Checked == false && this.radioButtonRichtung2.Checked == false)
          this.errorProvider.SetError(this.radioButtonRichtung1, "Auswahl fehlt");
      }
      else
      {
        this.listBoxZielabschnitt.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
        this.listBoxZielabschnitt.Enabled = false;
        this.groupBoxPruefrichtung.Enabled = false;
        this.groupBoxPruefkmh.Enabled = false;
        this.linkLabelZielabschnitt.Enabled = false;
        this.linkLabelPruefrichtung.Enabled = false;
        // Unchecking the radios and clearing the text fire their own handlers, which set errors.
        // The three SetError calls that follow therefore have to come after these resets.
        this.radioButtonRichtung1.Checked = false;
        this.radioButtonRichtung2.Checked = false;
        this.textBoxPruefKmh.Text = null;
        this.listBoxZielabschnitt.Items.Clear();
        this.errorProvider.SetError(this.listBoxZielabschnitt, "");
        this.errorProvider.SetError(this.textBoxPruefKmh, "");
        this.errorProvider.SetError(this.radioButtonRichtung1, "");
      }

    }

    /// <summary>
    /// Both radio handlers test both buttons, because unchecking one fires with the other possibly
    /// still checked. The error always lives on radioButtonRichtung1.
    /// </summary>
    private void radioButtonRichtung1_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.radioButtonRichtung1.Checked == false && this.radioButtonRichtung2.Checked == false)
        this.errorProvider.SetError(this.radioButtonRichtung1, "Auswahl fehlt");
      else
        this.errorProvider.SetError(this.radioButtonRichtung1, "");
    }

    private void radioButtonRichtung2_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ValueChanged = true;
      if (this.radioButtonRichtung1.Checked == false && this.radioButtonRichtung2.Checked == false)
        this.errorProvider.SetError(this.radioButtonRichtung1, "Auswahl fehlt");
      else
        this.errorProvider.SetError(this.radioButtonRichtung1, "");
    }

    /// <summary>
    /// Shared Validating handler for the name box. e.Cancel = true keeps focus in the box until the
    /// text passes.
    /// </summary>
    private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
    {
      //Textbox prüft auf erlaubte Zeichen im Text
      if (m_ValidateInputs.IsMatch(((TextBox)sender).Text) == false)
      {
        MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
        e.Cancel = true;
      }

    }

    /// <summary>
    /// Validating handler for the Stellbefehl box: uppercase letters, digits and underscore only.
    /// </summary>
    private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
    {
      //Textbox prüft auf erlaubte Zeichen im Text
      if (m_ValidateInputsGr.IsMatch(((TextBox)sender).Text) == false)
      {
        MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
        e.Cancel = true;
      }

    }

    /// <summary>
    /// Validating handler shared by the Gleislaenge, KmhMaxGerade and PruefKmh boxes; an empty text
    /// passes.
    /// </summary>
    private void ValidatingZahlenfelder(object sender, System.ComponentModel.CancelEventArgs e)
    {
      //Textbox prüft auf erlaubte Zeichen im Text
      if (m_ValidateZahlen.IsMatch(((TextBox)sender).Text) == false)
      {
        MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
        e.Cancel = true;
      }
    }

    /// <summary>
    /// The icon follows the enabled state, so every place that enables or disables the button also
    /// updates its image.
    /// </summary>
    private void buttonGoto_EnabledChanged(object sender, System.EventArgs e)
    {
      if (this.buttonGoto.Enabled == true)
      {
        this.buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
      }
      else
      {
        this.buttonGoto.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
      }
    }

    /// <summary>
    /// Extracts the text between "[" and the first "]", so it works for any ID length: "[G01] A"
    /// gives IndexOf 4 and Substring(1, 3) = "G01".
    /// </summary>
    private void buttonGoto_Click(object sender, System.EventArgs e)
    {
      string name = this.listBoxGleisfreimeldung.SelectedItem.ToString();
      int index = name.IndexOf("]");
      this.m_frmForm1.SelectTreeView(name.Substring(1, index - 1));
    }

    private void buttonGoto2_EnabledChanged(object sender, System.EventArgs e)
    {
      if (this.buttonGoto2.Enabled == true)
      {
        this.buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
      }
      else
      {
        this.buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
      }
    }

    private void buttonGoto2_Click(object sender, System.EventArgs e)
    {
      // Same bracket extraction as buttonGoto, applied to the selected Zugnummer entry.
      string name = this.listBoxZugnummer.SelectedItem.ToString();
      int index = name.IndexOf("]");
      this.m_frmForm1.SelectTreeView(name.Substring(1, index - 1));
    }

    private void buttonGoto3_EnabledChanged(object sender, System.EventArgs e)
    {
      if (this.buttonGoto3.Enabled == true)
      {
        this.buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHS;
      }
      else
      {
        this.buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
      }
    }

    private void buttonGoto3_Click(object sender, System.EventArgs e)
    {
      // Same bracket extraction, applied to the selected Zielabschnitt entry.
      string name = this.listBoxZielabschnitt.SelectedItem.ToString();
      int index = name.IndexOf("]");
      this.m_frmForm1.SelectTreeView(name.Substring(1, index - 1));
    }

    /// <summary>
    /// The display checkboxes only mark a pending change; their values reach m_objRef through
    /// SetValuesToObj.
    /// </summary>
    private void checkBoxIsSelbstblock_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void checkBoxShowVerschlussSymbolLinks_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void checkBoxShowVerschlussSymbolRechts_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void checkBoxIsStrecke_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void checkBoxShowGFMSymbol1_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void checkBoxShowGFMSymbol2_CheckedChanged(object sender, EventArgs e)
    {

      this.ValueChanged = true;
    }

    private void linkLabelLupenDarstellung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "LupenDarstellung");
      helpDial.Show(this);
    }

    /// <summary>
    /// Toggling the flag does not re-run the external GUID and ID checks; their markers update on
    /// the next text edit or reload.
    /// </summary>
    private void checkBoxIsForeignESTW_CheckedChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
    }

    private void checkBoxOnlyShowZN_CheckedChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
    }

    /// <summary>
    /// GUID rules apply only while either external flag is checked. Otherwise any text, including
    /// the all-X default, clears the marker.
    /// </summary>
    private void textBoxExtStellwerkGUID_TextChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
      if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
      {
        if (textBoxExtStellwerkGUID.Text.Length == 0)
        {
          errorProvider.SetError(this.textBoxExtStellwerkGUID, "Eingabewert fehlt");
        }
        else if (this.m_objRef.IsValidGuid(this.textBoxExtStellwerkGUID.Text) == false)
        {
          errorProvider.SetError(this.textBoxExtStellwerkGUID, "Wert oder Format der GUID ungültig.");
        }
        else
        {
          errorProvider.SetError(this.textBoxExtStellwerkGUID, "");
        }
      }
      else
      {
        errorProvider.SetError(this.textBoxExtStellwerkGUID, "");
      }
    }

    /// <summary>
    /// The character check runs only for foreign or ZN-only tracks, so other tracks can leave focus
    /// with any text.
    /// </summary>
    private void textBoxExtStellwerkGUID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
      {
        //Textbox prüft auf erlaubte Zeichen im Text
        if (m_validateGuid.IsMatch(((TextBox)sender).Text) == false)
        {
          MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-F a-f und das - Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
          e.Cancel = true;
        }
      }
    }

    private void linkLabelExtStellwerkGUID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "ExtStellwerkGUID");
      helpDial.Show(this);
    }

    /// <summary>
    /// The same rules as the load-time check: required when external, four characters starting with
    /// "G".
    /// </summary>
    private void textBoxExtGleisGrpID_TextChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
      if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
      {
        if (textBoxExtGleisGrpID.Text.Length == 0)
        {
          errorProvider.SetError(this.textBoxExtGleisGrpID, "Eingabewert fehlt");
        }
        else if (textBoxExtGleisGrpID.Text.Length != 4 || textBoxExtGleisGrpID.Text.Substring(0, 1) != "G") //ID muss sein "Gnnn" G für Gleis, Gruppe und n ist Zahl von 0-9
        {
          errorProvider.SetError(this.textBoxExtGleisGrpID, "ID ungültig. Gnnn erwartet. n = 0-9");
        }
        else
        {
          errorProvider.SetError(this.textBoxExtGleisGrpID, "");
        }
      }
      else
      {
        errorProvider.SetError(this.textBoxExtGleisGrpID, "");
      }
    }

    /// <summary>
    /// Reuses the uppercase pattern; the box itself is set to uppercase casing.
    /// </summary>
    private void textBoxExtGleisGrpID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (checkBoxIsForeignESTW.Checked == true || checkBoxOnlyShowZN.Checked == true)
      {
        //Textbox prüft auf erlaubte Zeichen im Text
        if (m_ValidateInputsGr.IsMatch(((TextBox)sender).Text) == false)
        {
          MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
          e.Cancel = true;
        }
      }
    }

    private void linkLabelExtGleisGrpID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "ExtGleisGrpID");
      helpDial.Show(this);
    }

    private void linkLabelExtKomm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "ExtKommunikation");
      helpDial.Show(this);
    }

    /// <summary>
    /// Only marks a change; the "Auswahl fehlt" marker is updated when the checkbox changes or on
    /// reload.
    /// </summary>
    private void listBoxSichtbaresGleis_SelectedValueChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
    }

    /// <summary>
    /// CheckedChanged fires only on a real change. The visibility set here therefore carries over
    /// between objects that share the same checkbox state.
    /// </summary>
    private void checkBoxUnsichtbaresTeilgleis_CheckedChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
      if (checkBoxUnsichtbaresTeilgleis.Checked)
      {
        if (listBoxSichtbaresGleis.SelectedIndex >= 0)
        {
          listBoxSichtbaresGleis.Visible = true;
          errorProvider.SetError(listBoxSichtbaresGleis, "");
        }
        else
        {
          listBoxSichtbaresGleis.Visible = true;
          errorProvider.SetError(listBoxSichtbaresGleis, "Auswahl fehlt");
        }
        groupBoxZugnummer.Visible = false;
        groupBoxExtStw.Visible = false;
        checkBoxIsSelbstblock.Visible = false;
        checkBoxIsStrecke.Visible = false;
        checkBoxShowVerschlussSymbolLinks.Visible = false;
        checkBoxShowVerschlussSymbolRechts.Visible = false;
        checkBoxShowGFMSymbol1.Visible = false;
        checkBoxShowGFMSymbol2.Visible = false;
      }
      else
      {
        listBoxSichtbaresGleis.Visible = false;
        errorProvider.SetError(listBoxSichtbaresGleis, "");
        groupBoxZugnummer.Visible = true;
        groupBoxExtStw.Visible = true;
        checkBoxIsSelbstblock.Visible = true;
        checkBoxIsStrecke.Visible = true;
        checkBoxShowVerschlussSymbolLinks.Visible = true;
        checkBoxShowVerschlussSymbolRechts.Visible = true;
        checkBoxShowGFMSymbol1.Visible = true;
        checkBoxShowGFMSymbol2.Visible = true;
      }
    }

    /// <summary>
    /// Shared by all six Spurbreite radio buttons; it fires for both the button that is cleared and
    /// the one that is checked.
    /// </summary>
    private void SpurbreiteValueChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
    }

    private void buttonLoksteuerung_Click(object sender, EventArgs e)
    {
      TeilGleiseEditieren1Nach2();
    }

    /// <summary>
    /// Opens the Loksteuerung dialog for segment 0 only. On OK it writes LOKSteuerung.Teilgleis
    /// directly into m_objRef, without waiting for Apply. Other segments pass through unchanged.
    /// </summary>
    private void TeilGleiseEditieren1Nach2()
    {
      using (GleisParameterLoksteuerungDlg dlg = new GleisParameterLoksteuerungDlg())
      {
        // Stays 0 when the stored length is empty or not an integer, because TryParse outputs 0 on
        // failure.
        int iHalbweggl = 0;
        if(!string.IsNullOrEmpty(m_objRef.Gleislaenge))
          int.TryParse(m_objRef.Gleislaenge, out iHalbweggl);

        string strtitleTmp = "Teil-Längen definieren für 1 nach 2";
        int iAnzSeg = 1;
        // With one segment expected, any Teilgleis array, including null or empty, yields at least
        // one segment, so segmente[0] always exists.
        GleisParameterLoksteuerungTeilgleis[][] segmente = GetSegmente(m_objRef.LOKSteuerung.Teilgleis, iAnzSeg);
        //Bearbeiten der Teilgleise 1 nach 2, Segmente 1-1
        GleisParameterLoksteuerungTeilgleis[] teilgl = segmente[0];

        dlg.Init(this.ValueChanged, teilgl, iHalbweggl, strtitleTmp);
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          segmente[0] = dlg.GetTeilgleise;
          m_objRef.LOKSteuerung.Teilgleis = CreateSegmente(segmente);
          // The dialog receives the current ValueChanged and returns its own flag, which then sets
          // the Apply state.
          this.ValueChanged = dlg.ValueChanged;
        }
      }
    }

    /// <summary>
    /// Flattens segments into one array and inserts a boundary marker between neighbours but not
    /// after the last. For example [[a,b],[c]] becomes [a,b,marker,c], and a null segment adds
    /// nothing.
    /// </summary>
    private GleisParameterLoksteuerungTeilgleis[] CreateSegmente(GleisParameterLoksteuerungTeilgleis[][] alleTeilgleiseSegmente)
    {
      var segList = new System.Collections.Generic.List<GleisParameterLoksteuerungTeilgleis>();
      for (int zael = 0; zael < alleTeilgleiseSegmente.Length; zael++)
      {
        GleisParameterLoksteuerungTeilgleis[] teilGleise = alleTeilgleiseSegmente[zael];
        for (int cnt = 0; teilGleise != null && cnt < teilGleise.Length; cnt++)
        {
          GleisParameterLoksteuerungTeilgleis seg = teilGleise[cnt];
          segList.Add(seg);
        }
        //letztes Segment
        if (zael < alleTeilgleiseSegmente.Length - 1)
        {
          // The marker carries IsSegmentgrenze = true and "0" for slope, radius and length;
          // GetSegmente splits on that flag.
          segList.Add(new GleisParameterLoksteuerungTeilgleis()
          {
            IsSegmentgrenze = true,
            Neigung = "0",
            GleisbogenRadius = "0",
            TeilgleisLaenge = "0",
          });
        }
      }
      return segList.ToArray();
    }
    /// <summary>
    /// Inverse of CreateSegmente: splits at boundary markers and drops them. The loop runs while
    /// elements remain or while cnt is below the expected count. For [a,b,marker,c] with 1 expected
    /// the result is [[a,b],[c]]; a null or empty array with 1 expected gives one empty segment.
    /// </summary>
    private GleisParameterLoksteuerungTeilgleis[][] GetSegmente(GleisParameterLoksteuerungTeilgleis[] teilGleise, int erwarteteAnzahlSegmente)
    {
      var alleTeilgleiseSegmente = new System.Collections.Generic.List<System.Collections.Generic.List<GleisParameterLoksteuerungTeilgleis>>();
      for (int cnt = 0, iSeg = 0; teilGleise != null && cnt < teilGleise.Length || cnt < erwarteteAnzahlSegmente; cnt++)
      {
        if (teilGleise != null && cnt < teilGleise.Length)
        {
          GleisParameterLoksteuerungTeilgleis seg = teilGleise[cnt];
          // The first segment list is created only when the first element is read; the padding
          // branch creates lists when no elements exist.
          if (cnt == 0)
            alleTeilgleiseSegmente.Add(new System.Collections.Generic.List<GleisParameterLoksteuerungTeilgleis>());
          if (seg.IsSegmentgrenze == true)
          {
            iSeg++;
            alleTeilgleiseSegmente.Add(new System.Collections.Generic.List<GleisParameterLoksteuerungTeilgleis>());
          }
          else
          {
            alleTeilgleiseSegmente[iSeg].Add(seg);
          }
        }
        else
        {
          iSeg++;
          alleTeilgleiseSegmente.Add(new System.Collections.Generic.List<GleisParameterLoksteuerungTeilgleis>());
        }
      }
      // Copies the lists into jagged arrays so the caller can replace a single segment by index.
      var result = new GleisParameterLoksteuerungTeilgleis[alleTeilgleiseSegmente.Count][];
      for (var i = 0; i < alleTeilgleiseSegmente.Count; i++)
      {
        var seg = alleTeilgleiseSegmente[i];
        result[i] = new GleisParameterLoksteuerungTeilgleis[seg.Count];
        for (int j = 0; j < seg.Count; j++)
        {
          result[i][j] = seg[j];
        }
      }
      return result;
    }

    private void checkBoxInvertLokSymbol_CheckedChanged(object sender, EventArgs e)
    {
      this.ValueChanged = true;
    }

    private void linkLabelInvertLokSymbol_Click(object sender, EventArgs e)
    {
      HelpDialog helpDial = new HelpDialog(typeof(Gleisgruppe), "InvertLokSymbol");
      helpDial.Show(this);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The errorProvider was created with the components container, so it is disposed together
      // with it here.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.listBoxZielabschnitt = new System.Windows.Forms.ListBox();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.textBoxKmhMaxGerade = new System.Windows.Forms.TextBox();
      this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
      this.textBoxGleislaenge = new System.Windows.Forms.TextBox();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.listBoxZugnummer = new System.Windows.Forms.ListBox();
      this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
      this.listBoxSignalsicht2nach1 = new System.Windows.Forms.ListBox();
      this.listBoxSignalsicht1nach2 = new System.Windows.Forms.ListBox();
      this.radioButtonRichtung2 = new System.Windows.Forms.RadioButton();
      this.listBoxSichtbaresGleis = new System.Windows.Forms.ListBox();
      this.textBoxPruefKmh = new System.Windows.Forms.TextBox();
      this.groupBoxKmhMaxGerade = new System.Windows.Forms.GroupBox();
      this.linkLabelKmhMaxGerade = new System.Windows.Forms.LinkLabel();
      this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
      this.buttonGoto = new System.Windows.Forms.Button();
      this.linkLabelGleisfreimeldung = new System.Windows.Forms.LinkLabel();
      this.groupBoxGleislaenge = new System.Windows.Forms.GroupBox();
      this.linkLabelGleislaenge = new System.Windows.Forms.LinkLabel();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.groupBoxName = new System.Windows.Forms.GroupBox();
      this.linkLabelName = new System.Windows.Forms.LinkLabel();
      this.groupBoxZugnummer = new System.Windows.Forms.GroupBox();
      this.buttonGoto2 = new System.Windows.Forms.Button();
      this.linkLabelZugnummer = new System.Windows.Forms.LinkLabel();
      this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
      this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
      this.groupBoxSignalsicht2nach1 = new System.Windows.Forms.GroupBox();
      this.Signalsicht2nach1 = new System.Windows.Forms.LinkLabel();
      this.groupBoxSignalsicht1nach2 = new System.Windows.Forms.GroupBox();
      this.linkLabelSignalsicht1nach2 = new System.Windows.Forms.LinkLabel();
      this.groupBoxProgrammiergleis = new System.Windows.Forms.GroupBox();
      this.checkBoxProgrammiergleis = new System.Windows.Forms.CheckBox();
      this.linkLabelProgrammiergleis = new System.Windows.Forms.LinkLabel();
      this.groupBoxGPA = new System.Windows.Forms.GroupBox();
      this.buttonGoto3 = new System.Windows.Forms.Button();
      this.linkLabelZielabschnitt = new System.Windows.Forms.LinkLabel();
      this.groupBoxPruefkmh = new System.Windows.Forms.GroupBox();
      this.linkLabelPruefKmh = new System.Windows.Forms.LinkLabel();
      this.groupBoxPruefrichtung = new System.Windows.Forms.GroupBox();
      this.linkLabelPruefrichtung = new System.Windows.Forms.LinkLabel();
      this.radioButtonRichtung1 = new System.Windows.Forms.RadioButton();
      this.checkBoxGPA = new System.Windows.Forms.CheckBox();
      this.linkLabelGPA = new System.Windows.Forms.LinkLabel();
      this.groupBoxLupenDarstellung = new System.Windows.Forms.GroupBox();
      this.linkLabelLupenDarstellung = new System.Windows.Forms.LinkLabel();
      this.checkBoxShowGFMSymbol2 = new System.Windows.Forms.CheckBox();
      this.checkBoxShowGFMSymbol1 = new System.Windows.Forms.CheckBox();
      this.checkBoxShowVerschlussSymbolRechts = new System.Windows.Forms.CheckBox();
      this.checkBoxShowVerschlussSymbolLinks = new System.Windows.Forms.CheckBox();
      this.checkBoxUnsichtbaresTeilgleis = new System.Windows.Forms.CheckBox();
      this.checkBoxIsStrecke = new System.Windows.Forms.CheckBox();
      this.checkBoxIsSelbstblock = new System.Windows.Forms.CheckBox();
      this.checkBoxOnlyShowZN = new System.Windows.Forms.CheckBox();
      this.checkBoxIsForeignESTW = new System.Windows.Forms.CheckBox();
      this.groupBoxExtStw = new System.Windows.Forms.GroupBox();
      this.linkLabelExtKomm = new System.Windows.Forms.LinkLabel();
      this.groupBoxExtGleisGrpID = new System.Windows.Forms.GroupBox();
      this.linkLabelExtGleisGrpID = new System.Windows.Forms.LinkLabel();
      this.textBoxExtGleisGrpID = new System.Windows.Forms.TextBox();
      this.groupBoxExtStellwerkGUID = new System.Windows.Forms.GroupBox();
      this.linkLabelExtStellwerkGUID = new System.Windows.Forms.LinkLabel();
      this.textBoxExtStellwerkGUID = new System.Windows.Forms.TextBox();
      this.groupBoxSpurbreite = new System.Windows.Forms.GroupBox();
      this.radioButtonSpur1 = new System.Windows.Forms.RadioButton();
      this.radioButtonSpurNull = new System.Windows.Forms.RadioButton();
      this.radioButtonSpurH0 = new System.Windows.Forms.RadioButton();
      this.radioButtonSpurTT = new System.Windows.Forms.RadioButton();
      this.radioButtonSpurN = new System.Windows.Forms.RadioButton();
      this.radioButtonSpurZ = new System.Windows.Forms.RadioButton();
      this.groupBoxLoksteuerung = new System.Windows.Forms.GroupBox();
      this.buttonLoksteuerung = new System.Windows.Forms.Button();
      this.groupBoxInvertLokSymbol = new System.Windows.Forms.GroupBox();
      this.checkBoxInvertLokSymbol = new System.Windows.Forms.CheckBox();
      this.linkLabelInvertLokSymbol = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.groupBoxKmhMaxGerade.SuspendLayout();
      this.groupBoxGleisfreimeldung.SuspendLayout();
      this.groupBoxGleislaenge.SuspendLayout();
      this.groupBoxName.SuspendLayout();
      this.groupBoxZugnummer.SuspendLayout();
      this.groupBoxStellbefehl.SuspendLayout();
      this.groupBoxSignalsicht2nach1.SuspendLayout();
      this.groupBoxSignalsicht1nach2.SuspendLayout();
      this.groupBoxProgrammiergleis.SuspendLayout();
      this.groupBoxGPA.SuspendLayout();
      this.groupBoxPruefkmh.SuspendLayout();
      this.groupBoxPruefrichtung.SuspendLayout();
      this.groupBoxLupenDarstellung.SuspendLayout();
      this.groupBoxExtStw.SuspendLayout();
      this.groupBoxExtGleisGrpID.SuspendLayout();
      this.groupBoxExtStellwerkGUID.SuspendLayout();
      this.groupBoxSpurbreite.SuspendLayout();
      this.groupBoxLoksteuerung.SuspendLayout();
      this.groupBoxInvertLokSymbol.SuspendLayout();
      this.SuspendLayout();
      // 
      // listBoxZielabschnitt
      // 
      this.listBoxZielabschnitt.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
      this.listBoxZielabschnitt.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.listBoxZielabschnitt.Enabled = false;
      this.listBoxZielabschnitt.FormattingEnabled = true;
      this.listBoxZielabschnitt.HorizontalScrollbar = true;
      this.errorProvider.SetIconAlignment(this.listBoxZielabschnitt, System.Windows.Forms.ErrorIconAlignment.BottomRight);
      this.listBoxZielabschnitt.Location = new System.Drawing.Point(7, 114);
      this.listBoxZielabschnitt.Name = "listBoxZielabschnitt";
      this.listBoxZielabschnitt.Size = new System.Drawing.Size(168, 56);
      this.listBoxZielabschnitt.TabIndex = 15;
      this.listBoxZielabschnitt.SelectedValueChanged += new System.EventHandler(this.listBoxZielabschnitt_SelectedValueChanged);
      // 
      // errorProvider
      // 
      this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.errorProvider.ContainerControl = this;
      // 
      // textBoxKmhMaxGerade
      // 
      this.errorProvider.SetError(this.textBoxKmhMaxGerade, "Eingabewert fehlt");
      this.textBoxKmhMaxGerade.Location = new System.Drawing.Point(6, 19);
      this.textBoxKmhMaxGerade.Name = "textBoxKmhMaxGerade";
      this.textBoxKmhMaxGerade.Size = new System.Drawing.Size(48, 20);
      this.textBoxKmhMaxGerade.TabIndex = 1;
      this.textBoxKmhMaxGerade.TextChanged += new System.EventHandler(this.textBoxKmhMaxGerade_TextChanged);
      this.textBoxKmhMaxGerade.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
      // 
      // listBoxGleisfreimeldung
      // 
      this.errorProvider.SetError(this.listBoxGleisfreimeldung, "Auswahl fehlt");
      this.listBoxGleisfreimeldung.FormattingEnabled = true;
      this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
      this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(5, 19);
      this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
      this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(204, 56);
      this.listBoxGleisfreimeldung.TabIndex = 0;
      this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
      // 
      // textBoxGleislaenge
      // 
      this.errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
      this.textBoxGleislaenge.Location = new System.Drawing.Point(6, 20);
      this.textBoxGleislaenge.Name = "textBoxGleislaenge";
      this.textBoxGleislaenge.Size = new System.Drawing.Size(48, 20);
      this.textBoxGleislaenge.TabIndex = 0;
      this.textBoxGleislaenge.TextChanged += new System.EventHandler(this.textBoxGleislaenge_TextChanged);
      this.textBoxGleislaenge.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
      // 
      // textBoxName
      // 
      this.textBoxName.AcceptsReturn = true;
      this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
      this.textBoxName.Location = new System.Drawing.Point(6, 20);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(64, 20);
      this.textBoxName.TabIndex = 0;
      this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
      this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
      // 
      // listBoxZugnummer
      // 
      this.errorProvider.SetError(this.listBoxZugnummer, "Auswahl fehlt");
      this.listBoxZugnummer.FormattingEnabled = true;
      this.listBoxZugnummer.HorizontalScrollbar = true;
      this.listBoxZugnummer.Location = new System.Drawing.Point(5, 19);
      this.listBoxZugnummer.Name = "listBoxZugnummer";
      this.listBoxZugnummer.Size = new System.Drawing.Size(143, 56);
      this.listBoxZugnummer.TabIndex = 0;
      this.listBoxZugnummer.SelectedValueChanged += new System.EventHandler(this.listBoxZugnummer_SelectedValueChanged);
      // 
      // textBoxStellbefehl
      // 
      this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
      this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
      this.textBoxStellbefehl.Name = "textBoxStellbefehl";
      this.textBoxStellbefehl.Size = new System.Drawing.Size(65, 20);
      this.textBoxStellbefehl.TabIndex = 0;
      this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
      this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
      // 
      // listBoxSignalsicht2nach1
      // 
      this.listBoxSignalsicht2nach1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.errorProvider.SetError(this.listBoxSignalsicht2nach1, "Auswahl fehlt");
      this.listBoxSignalsicht2nach1.FormattingEnabled = true;
      this.listBoxSignalsicht2nach1.HorizontalScrollbar = true;
      this.listBoxSignalsicht2nach1.Location = new System.Drawing.Point(5, 19);
      this.listBoxSignalsicht2nach1.Name = "listBoxSignalsicht2nach1";
      this.listBoxSignalsicht2nach1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
      this.listBoxSignalsicht2nach1.Size = new System.Drawing.Size(204, 56);
      this.listBoxSignalsicht2nach1.TabIndex = 0;
      this.listBoxSignalsicht2nach1.SelectedValueChanged += new System.EventHandler(this.listBoxSignalsicht2nach1_SelectedValueChanged);
      // 
      // listBoxSignalsicht1nach2
      // 
      this.errorProvider.SetError(this.listBoxSignalsicht1nach2, "Auswahl fehlt");
      this.listBoxSignalsicht1nach2.FormattingEnabled = true;
      this.listBoxSignalsicht1nach2.HorizontalScrollbar = true;
      this.listBoxSignalsicht1nach2.Location = new System.Drawing.Point(5, 19);
      this.listBoxSignalsicht1nach2.Name = "listBoxSignalsicht1nach2";
      this.listBoxSignalsicht1nach2.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
      this.listBoxSignalsicht1nach2.Size = new System.Drawing.Size(204, 56);
      this.listBoxSignalsicht1nach2.TabIndex = 0;
      this.listBoxSignalsicht1nach2.SelectedValueChanged += new System.EventHandler(this.listBoxSignalsicht1nach2_SelectedValueChanged);
      // 
      // radioButtonRichtung2
      // 
      this.radioButtonRichtung2.AutoSize = true;
      this.radioButtonRichtung2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.errorProvider.SetIconAlignment(this.radioButtonRichtung2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.radioButtonRichtung2.Location = new System.Drawing.Point(124, 13);
      this.radioButtonRichtung2.Name = "radioButtonRichtung2";
      this.radioButtonRichtung2.Size = new System.Drawing.Size(104, 17);
      this.radioButtonRichtung2.TabIndex = 5;
      this.radioButtonRichtung2.Text = "Richtung 2 ===>";
      this.radioButtonRichtung2.UseVisualStyleBackColor = true;
      this.radioButtonRichtung2.CheckedChanged += new System.EventHandler(this.radioButtonRichtung2_CheckedChanged);
      // 
      // listBoxSichtbaresGleis
      // 
      this.errorProvider.SetError(this.listBoxSichtbaresGleis, "Auswahl fehlt");
      this.listBoxSichtbaresGleis.FormattingEnabled = true;
      this.listBoxSichtbaresGleis.HorizontalScrollbar = true;
      this.listBoxSichtbaresGleis.Location = new System.Drawing.Point(490, 19);
      this.listBoxSichtbaresGleis.Name = "listBoxSichtbaresGleis";
      this.listBoxSichtbaresGleis.Size = new System.Drawing.Size(197, 69);
      this.listBoxSichtbaresGleis.TabIndex = 7;
      this.listBoxSichtbaresGleis.SelectedValueChanged += new System.EventHandler(this.listBoxSichtbaresGleis_SelectedValueChanged);
      // 
      // textBoxPruefKmh
      // 
      this.textBoxPruefKmh.Location = new System.Drawing.Point(6, 19);
      this.textBoxPruefKmh.Name = "textBoxPruefKmh";
      this.textBoxPruefKmh.Size = new System.Drawing.Size(48, 20);
      this.textBoxPruefKmh.TabIndex = 1;
      this.textBoxPruefKmh.TextChanged += new System.EventHandler(this.textBoxPruefKmh_TextChanged);
      this.textBoxPruefKmh.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingZahlenfelder);
      // 
      // groupBoxKmhMaxGerade
      // 
      this.groupBoxKmhMaxGerade.Controls.Add(this.linkLabelKmhMaxGerade);
      this.groupBoxKmhMaxGerade.Controls.Add(this.textBoxKmhMaxGerade);
      this.groupBoxKmhMaxGerade.Location = new System.Drawing.Point(310, 3);
      this.groupBoxKmhMaxGerade.Name = "groupBoxKmhMaxGerade";
      this.groupBoxKmhMaxGerade.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.groupBoxKmhMaxGerade.Size = new System.Drawing.Size(155, 51);
      this.groupBoxKmhMaxGerade.TabIndex = 2;
      this.groupBoxKmhMaxGerade.TabStop = false;
      this.groupBoxKmhMaxGerade.Text = "Km/h max Gerade";
      // 
      // linkLabelKmhMaxGerade
      // 
      this.linkLabelKmhMaxGerade.AutoSize = true;
      this.linkLabelKmhMaxGerade.Location = new System.Drawing.Point(79, 22);
      this.linkLabelKmhMaxGerade.Name = "linkLabelKmhMaxGerade";
      this.linkLabelKmhMaxGerade.Size = new System.Drawing.Size(71, 13);
      this.linkLabelKmhMaxGerade.TabIndex = 2;
      this.linkLabelKmhMaxGerade.TabStop = true;
      this.linkLabelKmhMaxGerade.Text = "Km/h Gerade";
      this.linkLabelKmhMaxGerade.Click += new System.EventHandler(this.linkLabelKmhMaxGerade_Click);
      // 
      // groupBoxGleisfreimeldung
      // 
      this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto);
      this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabelGleisfreimeldung);
      this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
      this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(10, 112);
      this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
      this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(294, 81);
      this.groupBoxGleisfreimeldung.TabIndex = 5;
      this.groupBoxGleisfreimeldung.TabStop = false;
      this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung";
      // 
      // buttonGoto
      // 
      this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
      this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
      this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonGoto.Location = new System.Drawing.Point(249, 18);
      this.buttonGoto.Name = "buttonGoto";
      this.buttonGoto.Size = new System.Drawing.Size(25, 20);
      this.buttonGoto.TabIndex = 5;
      this.buttonGoto.UseVisualStyleBackColor = false;
      this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
      this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
      // 
      // linkLabelGleisfreimeldung
      // 
      this.linkLabelGleisfreimeldung.AutoSize = true;
      this.linkLabelGleisfreimeldung.Location = new System.Drawing.Point(246, 41);
      this.linkLabelGleisfreimeldung.Name = "linkLabelGleisfreimeldung";
      this.linkLabelGleisfreimeldung.Size = new System.Drawing.Size(30, 13);
      this.linkLabelGleisfreimeldung.TabIndex = 1;
      this.linkLabelGleisfreimeldung.TabStop = true;
      this.linkLabelGleisfreimeldung.Text = "GFM";
      this.linkLabelGleisfreimeldung.Click += new System.EventHandler(this.linkLabelGleisfreimeldung_Click);
      // 
      // groupBoxGleislaenge
      // 
      this.groupBoxGleislaenge.Controls.Add(this.linkLabelGleislaenge);
      this.groupBoxGleislaenge.Controls.Add(this.textBoxGleislaenge);
      this.groupBoxGleislaenge.Location = new System.Drawing.Point(471, 4);
      this.groupBoxGleislaenge.Name = "groupBoxGleislaenge";
      this.groupBoxGleislaenge.Size = new System.Drawing.Size(139, 51);
      this.groupBoxGleislaenge.TabIndex = 4;
      this.groupBoxGleislaenge.TabStop = false;
      this.groupBoxGleislaenge.Text = "Gleislänge in cm";
      // 
      // linkLabelGleislaenge
      // 
      this.linkLabelGleislaenge.AutoSize = true;
      this.linkLabelGleislaenge.Location = new System.Drawing.Point(76, 23);
      this.linkLabelGleislaenge.Name = "linkLabelGleislaenge";
      this.linkLabelGleislaenge.Size = new System.Drawing.Size(56, 13);
      this.linkLabelGleislaenge.TabIndex = 1;
      this.linkLabelGleislaenge.TabStop = true;
      this.linkLabelGleislaenge.Text = "Gleislänge";
      this.linkLabelGleislaenge.Click += new System.EventHandler(this.linkLabelGleislaenge_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
      this.buttonCancel.Location = new System.Drawing.Point(619, 56);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(94, 23);
      this.buttonCancel.TabIndex = 11;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = false;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
      this.buttonApply.Enabled = false;
      this.buttonApply.Location = new System.Drawing.Point(619, 16);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(94, 23);
      this.buttonApply.TabIndex = 10;
      this.buttonApply.Text = "Übernehmen";
      this.buttonApply.UseVisualStyleBackColor = false;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // groupBoxName
      // 
      this.groupBoxName.Controls.Add(this.linkLabelName);
      this.groupBoxName.Controls.Add(this.textBoxName);
      this.groupBoxName.Location = new System.Drawing.Point(10, 3);
      this.groupBoxName.Name = "groupBoxName";
      this.groupBoxName.Size = new System.Drawing.Size(132, 50);
      this.groupBoxName.TabIndex = 0;
      this.groupBoxName.TabStop = false;
      this.groupBoxName.Text = "Name";
      // 
      // linkLabelName
      // 
      this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.linkLabelName.AutoSize = true;
      this.linkLabelName.Location = new System.Drawing.Point(89, 23);
      this.linkLabelName.Name = "linkLabelName";
      this.linkLabelName.Size = new System.Drawing.Size(35, 13);
      this.linkLabelName.TabIndex = 1;
      this.linkLabelName.TabStop = true;
      this.linkLabelName.Text = "Name";
      this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
      // 
      // groupBoxZugnummer
      // 
      this.groupBoxZugnummer.Controls.Add(this.buttonGoto2);
      this.groupBoxZugnummer.Controls.Add(this.linkLabelZugnummer);
      this.groupBoxZugnummer.Controls.Add(this.listBoxZugnummer);
      this.groupBoxZugnummer.Location = new System.Drawing.Point(310, 112);
      this.groupBoxZugnummer.Name = "groupBoxZugnummer";
      this.groupBoxZugnummer.Size = new System.Drawing.Size(241, 81);
      this.groupBoxZugnummer.TabIndex = 6;
      this.groupBoxZugnummer.TabStop = false;
      this.groupBoxZugnummer.Text = "Zugnummern Anzeige";
      // 
      // buttonGoto2
      // 
      this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
      this.buttonGoto2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
      this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonGoto2.Location = new System.Drawing.Point(190, 16);
      this.buttonGoto2.Name = "buttonGoto2";
      this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
      this.buttonGoto2.TabIndex = 6;
      this.buttonGoto2.UseVisualStyleBackColor = false;
      this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
      this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
      // 
      // linkLabelZugnummer
      // 
      this.linkLabelZugnummer.AutoSize = true;
      this.linkLabelZugnummer.Location = new System.Drawing.Point(176, 41);
      this.linkLabelZugnummer.Name = "linkLabelZugnummer";
      this.linkLabelZugnummer.Size = new System.Drawing.Size(63, 13);
      this.linkLabelZugnummer.TabIndex = 1;
      this.linkLabelZugnummer.TabStop = true;
      this.linkLabelZugnummer.Text = "Zugnummer";
      this.linkLabelZugnummer.Click += new System.EventHandler(this.linkLabelZugnummer_Click);
      // 
      // groupBoxStellbefehl
      // 
      this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
      this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
      this.groupBoxStellbefehl.Location = new System.Drawing.Point(148, 4);
      this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
      this.groupBoxStellbefehl.Size = new System.Drawing.Size(156, 50);
      this.groupBoxStellbefehl.TabIndex = 1;
      this.groupBoxStellbefehl.TabStop = false;
      this.groupBoxStellbefehl.Text = "Stellbefehl";
      // 
      // linkLabelStellbefehl
      // 
      this.linkLabelStellbefehl.AutoSize = true;
      this.linkLabelStellbefehl.Location = new System.Drawing.Point(93, 23);
      this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
      this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
      this.linkLabelStellbefehl.TabIndex = 1;
      this.linkLabelStellbefehl.TabStop = true;
      this.linkLabelStellbefehl.Text = "Stellbefehl";
      this.linkLabelStellbefehl.Click += new System.EventHandler(this.linkLabelStellbefehl_Click);
      // 
      // groupBoxSignalsicht2nach1
      // 
      this.groupBoxSignalsicht2nach1.Controls.Add(this.Signalsicht2nach1);
      this.groupBoxSignalsicht2nach1.Controls.Add(this.listBoxSignalsicht2nach1);
      this.groupBoxSignalsicht2nach1.Location = new System.Drawing.Point(10, 199);
      this.groupBoxSignalsicht2nach1.Name = "groupBoxSignalsicht2nach1";
      this.groupBoxSignalsicht2nach1.Size = new System.Drawing.Size(294, 89);
      this.groupBoxSignalsicht2nach1.TabIndex = 7;
      this.groupBoxSignalsicht2nach1.TabStop = false;
      this.groupBoxSignalsicht2nach1.Text = "Signalsicht Richtung 1 <=== (mehrf. Auswahl)";
      // 
      // Signalsicht2nach1
      // 
      this.Signalsicht2nach1.AutoSize = true;
      this.Signalsicht2nach1.Location = new System.Drawing.Point(225, 41);
      this.Signalsicht2nach1.Name = "Signalsicht2nach1";
      this.Signalsicht2nach1.Size = new System.Drawing.Size(64, 13);
      this.Signalsicht2nach1.TabIndex = 1;
      this.Signalsicht2nach1.TabStop = true;
      this.Signalsicht2nach1.Text = "Signalsicht1";
      this.Signalsicht2nach1.Click += new System.EventHandler(this.Signalsicht2nach1_Click);
      // 
      // groupBoxSignalsicht1nach2
      // 
      this.groupBoxSignalsicht1nach2.Controls.Add(this.linkLabelSignalsicht1nach2);
      this.groupBoxSignalsicht1nach2.Controls.Add(this.listBoxSignalsicht1nach2);
      this.groupBoxSignalsicht1nach2.Location = new System.Drawing.Point(10, 294);
      this.groupBoxSignalsicht1nach2.Name = "groupBoxSignalsicht1nach2";
      this.groupBoxSignalsicht1nach2.Size = new System.Drawing.Size(294, 81);
      this.groupBoxSignalsicht1nach2.TabIndex = 8;
      this.groupBoxSignalsicht1nach2.TabStop = false;
      this.groupBoxSignalsicht1nach2.Text = "Signalsicht Richtung 2 ===>   (mehrf. Auswahl)";
      // 
      // linkLabelSignalsicht1nach2
      // 
      this.linkLabelSignalsicht1nach2.AutoSize = true;
      this.linkLabelSignalsicht1nach2.Location = new System.Drawing.Point(225, 41);
      this.linkLabelSignalsicht1nach2.Name = "linkLabelSignalsicht1nach2";
      this.linkLabelSignalsicht1nach2.Size = new System.Drawing.Size(64, 13);
      this.linkLabelSignalsicht1nach2.TabIndex = 1;
      this.linkLabelSignalsicht1nach2.TabStop = true;
      this.linkLabelSignalsicht1nach2.Text = "Signalsicht2";
      this.linkLabelSignalsicht1nach2.Click += new System.EventHandler(this.linkLabelSignalsicht1nach2_Click);
      // 
      // groupBoxProgrammiergleis
      // 
      this.groupBoxProgrammiergleis.Controls.Add(this.checkBoxProgrammiergleis);
      this.groupBoxProgrammiergleis.Controls.Add(this.linkLabelProgrammiergleis);
      this.groupBoxProgrammiergleis.Location = new System.Drawing.Point(557, 112);
      this.groupBoxProgrammiergleis.Name = "groupBoxProgrammiergleis";
      this.groupBoxProgrammiergleis.Size = new System.Drawing.Size(157, 40);
      this.groupBoxProgrammiergleis.TabIndex = 3;
      this.groupBoxProgrammiergleis.TabStop = false;
      this.groupBoxProgrammiergleis.Text = "Programmiergleis";
      // 
      // checkBoxProgrammiergleis
      // 
      this.checkBoxProgrammiergleis.AutoSize = true;
      this.checkBoxProgrammiergleis.Location = new System.Drawing.Point(7, 17);
      this.checkBoxProgrammiergleis.Name = "checkBoxProgrammiergleis";
      this.checkBoxProgrammiergleis.Size = new System.Drawing.Size(86, 17);
      this.checkBoxProgrammiergleis.TabIndex = 3;
      this.checkBoxProgrammiergleis.Text = "Verwendung";
      this.checkBoxProgrammiergleis.UseVisualStyleBackColor = true;
      this.checkBoxProgrammiergleis.CheckedChanged += new System.EventHandler(this.checkBoxProgrammiergleis_CheckedChanged);
      // 
      // linkLabelProgrammiergleis
      // 
      this.linkLabelProgrammiergleis.AutoSize = true;
      this.linkLabelProgrammiergleis.Location = new System.Drawing.Point(91, 18);
      this.linkLabelProgrammiergleis.Name = "linkLabelProgrammiergleis";
      this.linkLabelProgrammiergleis.Size = new System.Drawing.Size(61, 13);
      this.linkLabelProgrammiergleis.TabIndex = 2;
      this.linkLabelProgrammiergleis.TabStop = true;
      this.linkLabelProgrammiergleis.Text = "Progr. Gleis";
      this.linkLabelProgrammiergleis.Click += new System.EventHandler(this.linkLabelProgrammiergleis_Click);
      // 
      // groupBoxGPA
      // 
      this.groupBoxGPA.Controls.Add(this.buttonGoto3);
      this.groupBoxGPA.Controls.Add(this.linkLabelZielabschnitt);
      this.groupBoxGPA.Controls.Add(this.listBoxZielabschnitt);
      this.groupBoxGPA.Controls.Add(this.groupBoxPruefkmh);
      this.groupBoxGPA.Controls.Add(this.groupBoxPruefrichtung);
      this.groupBoxGPA.Controls.Add(this.checkBoxGPA);
      this.groupBoxGPA.Controls.Add(this.linkLabelGPA);
      this.groupBoxGPA.Location = new System.Drawing.Point(310, 199);
      this.groupBoxGPA.Name = "groupBoxGPA";
      this.groupBoxGPA.Size = new System.Drawing.Size(407, 176);
      this.groupBoxGPA.TabIndex = 9;
      this.groupBoxGPA.TabStop = false;
      this.groupBoxGPA.Text = "Geschwindigkeitsprüfung";
      // 
      // buttonGoto3
      // 
      this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
      this.buttonGoto3.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
      this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonGoto3.Location = new System.Drawing.Point(216, 110);
      this.buttonGoto3.Name = "buttonGoto3";
      this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
      this.buttonGoto3.TabIndex = 17;
      this.buttonGoto3.UseVisualStyleBackColor = false;
      this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
      this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
      // 
      // linkLabelZielabschnitt
      // 
      this.linkLabelZielabschnitt.AutoSize = true;
      this.linkLabelZielabschnitt.Enabled = false;
      this.linkLabelZielabschnitt.Location = new System.Drawing.Point(202, 136);
      this.linkLabelZielabschnitt.Name = "linkLabelZielabschnitt";
      this.linkLabelZielabschnitt.Size = new System.Drawing.Size(67, 13);
      this.linkLabelZielabschnitt.TabIndex = 16;
      this.linkLabelZielabschnitt.TabStop = true;
      this.linkLabelZielabschnitt.Text = "Zielabschnitt";
      this.linkLabelZielabschnitt.Click += new System.EventHandler(this.linkLabelZielabschnitt_Click);
      // 
      // groupBoxPruefkmh
      // 
      this.groupBoxPruefkmh.Controls.Add(this.linkLabelPruefKmh);
      this.groupBoxPruefkmh.Controls.Add(this.textBoxPruefKmh);
      this.groupBoxPruefkmh.Enabled = false;
      this.groupBoxPruefkmh.Location = new System.Drawing.Point(250, 38);
      this.groupBoxPruefkmh.Name = "groupBoxPruefkmh";
      this.groupBoxPruefkmh.Size = new System.Drawing.Size(151, 51);
      this.groupBoxPruefkmh.TabIndex = 14;
      this.groupBoxPruefkmh.TabStop = false;
      this.groupBoxPruefkmh.Text = "Prüfgeschwindigkeit Km/h";
      // 
      // linkLabelPruefKmh
      // 
      this.linkLabelPruefKmh.AutoSize = true;
      this.linkLabelPruefKmh.Location = new System.Drawing.Point(76, 22);
      this.linkLabelPruefKmh.Name = "linkLabelPruefKmh";
      this.linkLabelPruefKmh.Size = new System.Drawing.Size(61, 13);
      this.linkLabelPruefKmh.TabIndex = 2;
      this.linkLabelPruefKmh.TabStop = true;
      this.linkLabelPruefKmh.Text = "Pruef Km/h";
      this.linkLabelPruefKmh.Click += new System.EventHandler(this.linkLabelPruefKmh_Click);
      // 
      // groupBoxPruefrichtung
      // 
      this.groupBoxPruefrichtung.Controls.Add(this.linkLabelPruefrichtung);
      this.groupBoxPruefrichtung.Controls.Add(this.radioButtonRichtung2);
      this.groupBoxPruefrichtung.Controls.Add(this.radioButtonRichtung1);
      this.groupBoxPruefrichtung.Enabled = false;
      this.groupBoxPruefrichtung.Location = new System.Drawing.Point(7, 38);
      this.groupBoxPruefrichtung.Name = "groupBoxPruefrichtung";
      this.groupBoxPruefrichtung.Size = new System.Drawing.Size(234, 51);
      this.groupBoxPruefrichtung.TabIndex = 4;
      this.groupBoxPruefrichtung.TabStop = false;
      this.groupBoxPruefrichtung.Text = "Prüfrichtung";
      // 
      // linkLabelPruefrichtung
      // 
      this.linkLabelPruefrichtung.AutoSize = true;
      this.linkLabelPruefrichtung.Enabled = false;
      this.linkLabelPruefrichtung.Location = new System.Drawing.Point(76, 34);
      this.linkLabelPruefrichtung.Name = "linkLabelPruefrichtung";
      this.linkLabelPruefrichtung.Size = new System.Drawing.Size(64, 13);
      this.linkLabelPruefrichtung.TabIndex = 17;
      this.linkLabelPruefrichtung.TabStop = true;
      this.linkLabelPruefrichtung.Text = "Prüfrichtung";
      this.linkLabelPruefrichtung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPruefrichtung_LinkClicked);
      // 
      // radioButtonRichtung1
      // 
      this.radioButtonRichtung1.AutoSize = true;
      this.radioButtonRichtung1.Location = new System.Drawing.Point(5, 13);
      this.radioButtonRichtung1.Name = "radioButtonRichtung1";
      this.radioButtonRichtung1.Size = new System.Drawing.Size(107, 17);
      this.radioButtonRichtung1.TabIndex = 0;
      this.radioButtonRichtung1.Text = "<=== Richtung 1 ";
      this.radioButtonRichtung1.UseVisualStyleBackColor = true;
      this.radioButtonRichtung1.CheckedChanged += new System.EventHandler(this.radioButtonRichtung1_CheckedChanged);
      // 
      // checkBoxGPA
      // 
      this.checkBoxGPA.AutoSize = true;
      this.checkBoxGPA.Location = new System.Drawing.Point(7, 20);
      this.checkBoxGPA.Name = "checkBoxGPA";
      this.checkBoxGPA.Size = new System.Drawing.Size(86, 17);
      this.checkBoxGPA.TabIndex = 3;
      this.checkBoxGPA.Text = "Verwendung";
      this.checkBoxGPA.UseVisualStyleBackColor = true;
      this.checkBoxGPA.CheckedChanged += new System.EventHandler(this.checkBoxGPA_CheckedChanged);
      // 
      // linkLabelGPA
      // 
      this.linkLabelGPA.AutoSize = true;
      this.linkLabelGPA.Location = new System.Drawing.Point(100, 22);
      this.linkLabelGPA.Name = "linkLabelGPA";
      this.linkLabelGPA.Size = new System.Drawing.Size(73, 13);
      this.linkLabelGPA.TabIndex = 2;
      this.linkLabelGPA.TabStop = true;
      this.linkLabelGPA.Text = "Km/h Prüfung";
      this.linkLabelGPA.Click += new System.EventHandler(this.linkLabelGPA_Click);
      // 
      // groupBoxLupenDarstellung
      // 
      this.groupBoxLupenDarstellung.Controls.Add(this.listBoxSichtbaresGleis);
      this.groupBoxLupenDarstellung.Controls.Add(this.linkLabelLupenDarstellung);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowGFMSymbol2);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowGFMSymbol1);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowVerschlussSymbolRechts);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxShowVerschlussSymbolLinks);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxUnsichtbaresTeilgleis);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxIsStrecke);
      this.groupBoxLupenDarstellung.Controls.Add(this.checkBoxIsSelbstblock);
      this.groupBoxLupenDarstellung.Location = new System.Drawing.Point(10, 455);
      this.groupBoxLupenDarstellung.Name = "groupBoxLupenDarstellung";
      this.groupBoxLupenDarstellung.Size = new System.Drawing.Size(707, 100);
      this.groupBoxLupenDarstellung.TabIndex = 12;
      this.groupBoxLupenDarstellung.TabStop = false;
      this.groupBoxLupenDarstellung.Text = "Lupen Darstellung";
      // 
      // linkLabelLupenDarstellung
      // 
      this.linkLabelLupenDarstellung.AutoSize = true;
      this.linkLabelLupenDarstellung.Location = new System.Drawing.Point(309, 70);
      this.linkLabelLupenDarstellung.Name = "linkLabelLupenDarstellung";
      this.linkLabelLupenDarstellung.Size = new System.Drawing.Size(93, 13);
      this.linkLabelLupenDarstellung.TabIndex = 6;
      this.linkLabelLupenDarstellung.TabStop = true;
      this.linkLabelLupenDarstellung.Text = "Lupen Darstellung";
      this.linkLabelLupenDarstellung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLupenDarstellung_LinkClicked);
      // 
      // checkBoxShowGFMSymbol2
      // 
      this.checkBoxShowGFMSymbol2.AutoSize = true;
      this.checkBoxShowGFMSymbol2.Location = new System.Drawing.Point(162, 66);
      this.checkBoxShowGFMSymbol2.Name = "checkBoxShowGFMSymbol2";
      this.checkBoxShowGFMSymbol2.Size = new System.Drawing.Size(118, 17);
      this.checkBoxShowGFMSymbol2.TabIndex = 5;
      this.checkBoxShowGFMSymbol2.Text = "GFM Grenze rechts";
      this.checkBoxShowGFMSymbol2.UseVisualStyleBackColor = true;
      this.checkBoxShowGFMSymbol2.CheckedChanged += new System.EventHandler(this.checkBoxShowGFMSymbol2_CheckedChanged);
      // 
      // checkBoxShowGFMSymbol1
      // 
      this.checkBoxShowGFMSymbol1.AutoSize = true;
      this.checkBoxShowGFMSymbol1.Location = new System.Drawing.Point(162, 44);
      this.checkBoxShowGFMSymbol1.Name = "checkBoxShowGFMSymbol1";
      this.checkBoxShowGFMSymbol1.Size = new System.Drawing.Size(110, 17);
      this.checkBoxShowGFMSymbol1.TabIndex = 4;
      this.checkBoxShowGFMSymbol1.Text = "GFM Grenze links";
      this.checkBoxShowGFMSymbol1.UseVisualStyleBackColor = true;
      this.checkBoxShowGFMSymbol1.CheckedChanged += new System.EventHandler(this.checkBoxShowGFMSymbol1_CheckedChanged);
      // 
      // checkBoxShowVerschlussSymbolRechts
      // 
      this.checkBoxShowVerschlussSymbolRechts.AutoSize = true;
      this.checkBoxShowVerschlussSymbolRechts.Location = new System.Drawing.Point(7, 66);
      this.checkBoxShowVerschlussSymbolRechts.Name = "checkBoxShowVerschlussSymbolRechts";
      this.checkBoxShowVerschlussSymbolRechts.Size = new System.Drawing.Size(146, 17);
      this.checkBoxShowVerschlussSymbolRechts.TabIndex = 3;
      this.checkBoxShowVerschlussSymbolRechts.Text = "Verschluss Symbol rechts";
      this.checkBoxShowVerschlussSymbolRechts.UseVisualStyleBackColor = true;
      this.checkBoxShowVerschlussSymbolRechts.CheckedChanged += new System.EventHandler(this.checkBoxShowVerschlussSymbolRechts_CheckedChanged);
      // 
      // checkBoxShowVerschlussSymbolLinks
      // 
      this.checkBoxShowVerschlussSymbolLinks.AutoSize = true;
      this.checkBoxShowVerschlussSymbolLinks.Location = new System.Drawing.Point(7, 43);
      this.checkBoxShowVerschlussSymbolLinks.Name = "checkBoxShowVerschlussSymbolLinks";
      this.checkBoxShowVerschlussSymbolLinks.Size = new System.Drawing.Size(138, 17);
      this.checkBoxShowVerschlussSymbolLinks.TabIndex = 2;
      this.checkBoxShowVerschlussSymbolLinks.Text = "Verschluss Symbol links";
      this.checkBoxShowVerschlussSymbolLinks.UseVisualStyleBackColor = true;
      this.checkBoxShowVerschlussSymbolLinks.CheckedChanged += new System.EventHandler(this.checkBoxShowVerschlussSymbolLinks_CheckedChanged);
      // 
      // checkBoxUnsichtbaresTeilgleis
      // 
      this.checkBoxUnsichtbaresTeilgleis.Location = new System.Drawing.Point(291, 12);
      this.checkBoxUnsichtbaresTeilgleis.Name = "checkBoxUnsichtbaresTeilgleis";
      this.checkBoxUnsichtbaresTeilgleis.Size = new System.Drawing.Size(193, 47);
      this.checkBoxUnsichtbaresTeilgleis.TabIndex = 1;
      this.checkBoxUnsichtbaresTeilgleis.Text = "Dieses Gleis unsichtbar machen. Gleisfreimeldung weiterleiten an sichtbares Gleis:" +
    "";
      this.checkBoxUnsichtbaresTeilgleis.UseVisualStyleBackColor = true;
      this.checkBoxUnsichtbaresTeilgleis.CheckedChanged += new System.EventHandler(this.checkBoxUnsichtbaresTeilgleis_CheckedChanged);
      // 
      // checkBoxIsStrecke
      // 
      this.checkBoxIsStrecke.AutoSize = true;
      this.checkBoxIsStrecke.Location = new System.Drawing.Point(162, 20);
      this.checkBoxIsStrecke.Name = "checkBoxIsStrecke";
      this.checkBoxIsStrecke.Size = new System.Drawing.Size(90, 17);
      this.checkBoxIsStrecke.TabIndex = 1;
      this.checkBoxIsStrecke.Text = "Streckengleis";
      this.checkBoxIsStrecke.UseVisualStyleBackColor = true;
      this.checkBoxIsStrecke.CheckedChanged += new System.EventHandler(this.checkBoxIsStrecke_CheckedChanged);
      // 
      // checkBoxIsSelbstblock
      // 
      this.checkBoxIsSelbstblock.AutoSize = true;
      this.checkBoxIsSelbstblock.Location = new System.Drawing.Point(7, 20);
      this.checkBoxIsSelbstblock.Name = "checkBoxIsSelbstblock";
      this.checkBoxIsSelbstblock.Size = new System.Drawing.Size(107, 17);
      this.checkBoxIsSelbstblock.TabIndex = 0;
      this.checkBoxIsSelbstblock.Text = "Selbstblock Gleis";
      this.checkBoxIsSelbstblock.UseVisualStyleBackColor = true;
      this.checkBoxIsSelbstblock.CheckedChanged += new System.EventHandler(this.checkBoxIsSelbstblock_CheckedChanged);
      // 
      // checkBoxOnlyShowZN
      // 
      this.checkBoxOnlyShowZN.AutoSize = true;
      this.checkBoxOnlyShowZN.Location = new System.Drawing.Point(7, 42);
      this.checkBoxOnlyShowZN.Name = "checkBoxOnlyShowZN";
      this.checkBoxOnlyShowZN.Size = new System.Drawing.Size(171, 17);
      this.checkBoxOnlyShowZN.TabIndex = 7;
      this.checkBoxOnlyShowZN.Text = "Nur Zugnummernfeld anzeigen";
      this.checkBoxOnlyShowZN.UseVisualStyleBackColor = true;
      this.checkBoxOnlyShowZN.CheckedChanged += new System.EventHandler(this.checkBoxOnlyShowZN_CheckedChanged);
      // 
      // checkBoxIsForeignESTW
      // 
      this.checkBoxIsForeignESTW.AutoSize = true;
      this.checkBoxIsForeignESTW.Location = new System.Drawing.Point(7, 19);
      this.checkBoxIsForeignESTW.Name = "checkBoxIsForeignESTW";
      this.checkBoxIsForeignESTW.Size = new System.Drawing.Size(145, 17);
      this.checkBoxIsForeignESTW.TabIndex = 7;
      this.checkBoxIsForeignESTW.Text = "Gleis aus fremden ESTW";
      this.checkBoxIsForeignESTW.UseVisualStyleBackColor = true;
      this.checkBoxIsForeignESTW.CheckedChanged += new System.EventHandler(this.checkBoxIsForeignESTW_CheckedChanged);
      // 
      // groupBoxExtStw
      // 
      this.groupBoxExtStw.Controls.Add(this.linkLabelExtKomm);
      this.groupBoxExtStw.Controls.Add(this.groupBoxExtGleisGrpID);
      this.groupBoxExtStw.Controls.Add(this.groupBoxExtStellwerkGUID);
      this.groupBoxExtStw.Controls.Add(this.checkBoxOnlyShowZN);
      this.groupBoxExtStw.Controls.Add(this.checkBoxIsForeignESTW);
      this.groupBoxExtStw.Location = new System.Drawing.Point(10, 381);
      this.groupBoxExtStw.Name = "groupBoxExtStw";
      this.groupBoxExtStw.Size = new System.Drawing.Size(707, 68);
      this.groupBoxExtStw.TabIndex = 13;
      this.groupBoxExtStw.TabStop = false;
      this.groupBoxExtStw.Text = "Ext. Stellwerk Kommunikation";
      // 
      // linkLabelExtKomm
      // 
      this.linkLabelExtKomm.AutoSize = true;
      this.linkLabelExtKomm.Location = new System.Drawing.Point(147, 20);
      this.linkLabelExtKomm.Name = "linkLabelExtKomm";
      this.linkLabelExtKomm.Size = new System.Drawing.Size(60, 13);
      this.linkLabelExtKomm.TabIndex = 10;
      this.linkLabelExtKomm.TabStop = true;
      this.linkLabelExtKomm.Text = "Ext. Komm.";
      this.linkLabelExtKomm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtKomm_LinkClicked);
      // 
      // groupBoxExtGleisGrpID
      // 
      this.groupBoxExtGleisGrpID.Controls.Add(this.linkLabelExtGleisGrpID);
      this.groupBoxExtGleisGrpID.Controls.Add(this.textBoxExtGleisGrpID);
      this.groupBoxExtGleisGrpID.Location = new System.Drawing.Point(550, 14);
      this.groupBoxExtGleisGrpID.Name = "groupBoxExtGleisGrpID";
      this.groupBoxExtGleisGrpID.Size = new System.Drawing.Size(151, 45);
      this.groupBoxExtGleisGrpID.TabIndex = 9;
      this.groupBoxExtGleisGrpID.TabStop = false;
      this.groupBoxExtGleisGrpID.Text = "Externe Gleis GruppenID";
      // 
      // linkLabelExtGleisGrpID
      // 
      this.linkLabelExtGleisGrpID.AutoSize = true;
      this.linkLabelExtGleisGrpID.Location = new System.Drawing.Point(72, 22);
      this.linkLabelExtGleisGrpID.Name = "linkLabelExtGleisGrpID";
      this.linkLabelExtGleisGrpID.Size = new System.Drawing.Size(73, 13);
      this.linkLabelExtGleisGrpID.TabIndex = 1;
      this.linkLabelExtGleisGrpID.TabStop = true;
      this.linkLabelExtGleisGrpID.Text = "ExtGleisGrpID";
      this.linkLabelExtGleisGrpID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtGleisGrpID_LinkClicked);
      // 
      // textBoxExtGleisGrpID
      // 
      this.textBoxExtGleisGrpID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textBoxExtGleisGrpID.Location = new System.Drawing.Point(6, 19);
      this.textBoxExtGleisGrpID.Name = "textBoxExtGleisGrpID";
      this.textBoxExtGleisGrpID.Size = new System.Drawing.Size(48, 20);
      this.textBoxExtGleisGrpID.TabIndex = 0;
      this.textBoxExtGleisGrpID.TextChanged += new System.EventHandler(this.textBoxExtGleisGrpID_TextChanged);
      this.textBoxExtGleisGrpID.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExtGleisGrpID_Validating);
      // 
      // groupBoxExtStellwerkGUID
      // 
      this.groupBoxExtStellwerkGUID.Controls.Add(this.linkLabelExtStellwerkGUID);
      this.groupBoxExtStellwerkGUID.Controls.Add(this.textBoxExtStellwerkGUID);
      this.groupBoxExtStellwerkGUID.Location = new System.Drawing.Point(210, 14);
      this.groupBoxExtStellwerkGUID.Name = "groupBoxExtStellwerkGUID";
      this.groupBoxExtStellwerkGUID.Size = new System.Drawing.Size(331, 45);
      this.groupBoxExtStellwerkGUID.TabIndex = 8;
      this.groupBoxExtStellwerkGUID.TabStop = false;
      this.groupBoxExtStellwerkGUID.Text = "Ext. Stellwerk 12345678-1234-1234-1234-123456789ABC";
      // 
      // linkLabelExtStellwerkGUID
      // 
      this.linkLabelExtStellwerkGUID.AutoSize = true;
      this.linkLabelExtStellwerkGUID.Location = new System.Drawing.Point(285, 22);
      this.linkLabelExtStellwerkGUID.Name = "linkLabelExtStellwerkGUID";
      this.linkLabelExtStellwerkGUID.Size = new System.Drawing.Size(40, 13);
      this.linkLabelExtStellwerkGUID.TabIndex = 1;
      this.linkLabelExtStellwerkGUID.TabStop = true;
      this.linkLabelExtStellwerkGUID.Text = "ExtStw";
      this.linkLabelExtStellwerkGUID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExtStellwerkGUID_LinkClicked);
      // 
      // textBoxExtStellwerkGUID
      // 
      this.textBoxExtStellwerkGUID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textBoxExtStellwerkGUID.Location = new System.Drawing.Point(6, 19);
      this.textBoxExtStellwerkGUID.Name = "textBoxExtStellwerkGUID";
      this.textBoxExtStellwerkGUID.Size = new System.Drawing.Size(255, 20);
      this.textBoxExtStellwerkGUID.TabIndex = 0;
      this.textBoxExtStellwerkGUID.Text = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
      this.textBoxExtStellwerkGUID.TextChanged += new System.EventHandler(this.textBoxExtStellwerkGUID_TextChanged);
      this.textBoxExtStellwerkGUID.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExtStellwerkGUID_Validating);
      // 
      // groupBoxSpurbreite
      // 
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpur1);
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurNull);
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurH0);
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurTT);
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurN);
      this.groupBoxSpurbreite.Controls.Add(this.radioButtonSpurZ);
      this.groupBoxSpurbreite.Location = new System.Drawing.Point(10, 60);
      this.groupBoxSpurbreite.Name = "groupBoxSpurbreite";
      this.groupBoxSpurbreite.Size = new System.Drawing.Size(455, 48);
      this.groupBoxSpurbreite.TabIndex = 14;
      this.groupBoxSpurbreite.TabStop = false;
      this.groupBoxSpurbreite.Text = "Spurbreite";
      // 
      // radioButtonSpur1
      // 
      this.radioButtonSpur1.AutoSize = true;
      this.radioButtonSpur1.Location = new System.Drawing.Point(348, 20);
      this.radioButtonSpur1.Name = "radioButtonSpur1";
      this.radioButtonSpur1.Size = new System.Drawing.Size(56, 17);
      this.radioButtonSpur1.TabIndex = 0;
      this.radioButtonSpur1.TabStop = true;
      this.radioButtonSpur1.Text = "Spur 1";
      this.radioButtonSpur1.UseVisualStyleBackColor = true;
      this.radioButtonSpur1.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // radioButtonSpurNull
      // 
      this.radioButtonSpurNull.AutoSize = true;
      this.radioButtonSpurNull.Location = new System.Drawing.Point(274, 20);
      this.radioButtonSpurNull.Name = "radioButtonSpurNull";
      this.radioButtonSpurNull.Size = new System.Drawing.Size(68, 17);
      this.radioButtonSpurNull.TabIndex = 0;
      this.radioButtonSpurNull.TabStop = true;
      this.radioButtonSpurNull.Text = "Spur Null";
      this.radioButtonSpurNull.UseVisualStyleBackColor = true;
      this.radioButtonSpurNull.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // radioButtonSpurH0
      // 
      this.radioButtonSpurH0.AutoSize = true;
      this.radioButtonSpurH0.Location = new System.Drawing.Point(204, 20);
      this.radioButtonSpurH0.Name = "radioButtonSpurH0";
      this.radioButtonSpurH0.Size = new System.Drawing.Size(64, 17);
      this.radioButtonSpurH0.TabIndex = 0;
      this.radioButtonSpurH0.TabStop = true;
      this.radioButtonSpurH0.Text = "Spur H0";
      this.radioButtonSpurH0.UseVisualStyleBackColor = true;
      this.radioButtonSpurH0.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // radioButtonSpurTT
      // 
      this.radioButtonSpurTT.AutoSize = true;
      this.radioButtonSpurTT.Location = new System.Drawing.Point(134, 20);
      this.radioButtonSpurTT.Name = "radioButtonSpurTT";
      this.radioButtonSpurTT.Size = new System.Drawing.Size(64, 17);
      this.radioButtonSpurTT.TabIndex = 0;
      this.radioButtonSpurTT.TabStop = true;
      this.radioButtonSpurTT.Text = "Spur TT";
      this.radioButtonSpurTT.UseVisualStyleBackColor = true;
      this.radioButtonSpurTT.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // radioButtonSpurN
      // 
      this.radioButtonSpurN.AutoSize = true;
      this.radioButtonSpurN.Location = new System.Drawing.Point(70, 20);
      this.radioButtonSpurN.Name = "radioButtonSpurN";
      this.radioButtonSpurN.Size = new System.Drawing.Size(58, 17);
      this.radioButtonSpurN.TabIndex = 0;
      this.radioButtonSpurN.TabStop = true;
      this.radioButtonSpurN.Text = "Spur N";
      this.radioButtonSpurN.UseVisualStyleBackColor = true;
      this.radioButtonSpurN.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // radioButtonSpurZ
      // 
      this.radioButtonSpurZ.AutoSize = true;
      this.radioButtonSpurZ.Location = new System.Drawing.Point(7, 20);
      this.radioButtonSpurZ.Name = "radioButtonSpurZ";
      this.radioButtonSpurZ.Size = new System.Drawing.Size(57, 17);
      this.radioButtonSpurZ.TabIndex = 0;
      this.radioButtonSpurZ.TabStop = true;
      this.radioButtonSpurZ.Text = "Spur Z";
      this.radioButtonSpurZ.UseVisualStyleBackColor = true;
      this.radioButtonSpurZ.CheckedChanged += new System.EventHandler(this.SpurbreiteValueChanged);
      // 
      // groupBoxLoksteuerung
      // 
      this.groupBoxLoksteuerung.Controls.Add(this.buttonLoksteuerung);
      this.groupBoxLoksteuerung.Location = new System.Drawing.Point(471, 60);
      this.groupBoxLoksteuerung.Name = "groupBoxLoksteuerung";
      this.groupBoxLoksteuerung.Size = new System.Drawing.Size(139, 48);
      this.groupBoxLoksteuerung.TabIndex = 15;
      this.groupBoxLoksteuerung.TabStop = false;
      this.groupBoxLoksteuerung.Text = "Loksteuerung";
      // 
      // buttonLoksteuerung
      // 
      this.buttonLoksteuerung.Location = new System.Drawing.Point(6, 17);
      this.buttonLoksteuerung.Name = "buttonLoksteuerung";
      this.buttonLoksteuerung.Size = new System.Drawing.Size(126, 23);
      this.buttonLoksteuerung.TabIndex = 0;
      this.buttonLoksteuerung.Text = "Parameter definieren";
      this.buttonLoksteuerung.UseVisualStyleBackColor = true;
      this.buttonLoksteuerung.Click += new System.EventHandler(this.buttonLoksteuerung_Click);
      // 
      // groupBoxInvertLokSymbol
      // 
      this.groupBoxInvertLokSymbol.Controls.Add(this.checkBoxInvertLokSymbol);
      this.groupBoxInvertLokSymbol.Controls.Add(this.linkLabelInvertLokSymbol);
      this.groupBoxInvertLokSymbol.Location = new System.Drawing.Point(557, 153);
      this.groupBoxInvertLokSymbol.Name = "groupBoxInvertLokSymbol";
      this.groupBoxInvertLokSymbol.Size = new System.Drawing.Size(157, 40);
      this.groupBoxInvertLokSymbol.TabIndex = 3;
      this.groupBoxInvertLokSymbol.TabStop = false;
      this.groupBoxInvertLokSymbol.Text = "Lok Symbol im Kontextmenü";
      // 
      // checkBoxInvertLokSymbol
      // 
      this.checkBoxInvertLokSymbol.AutoSize = true;
      this.checkBoxInvertLokSymbol.Location = new System.Drawing.Point(7, 17);
      this.checkBoxInvertLokSymbol.Name = "checkBoxInvertLokSymbol";
      this.checkBoxInvertLokSymbol.Size = new System.Drawing.Size(99, 17);
      this.checkBoxInvertLokSymbol.TabIndex = 3;
      this.checkBoxInvertLokSymbol.Text = "Invert Richtung";
      this.checkBoxInvertLokSymbol.UseVisualStyleBackColor = true;
      this.checkBoxInvertLokSymbol.CheckedChanged += new System.EventHandler(this.checkBoxInvertLokSymbol_CheckedChanged);
      // 
      // linkLabelInvertLokSymbol
      // 
      this.linkLabelInvertLokSymbol.AutoSize = true;
      this.linkLabelInvertLokSymbol.Location = new System.Drawing.Point(116, 18);
      this.linkLabelInvertLokSymbol.Name = "linkLabelInvertLokSymbol";
      this.linkLabelInvertLokSymbol.Size = new System.Drawing.Size(34, 13);
      this.linkLabelInvertLokSymbol.TabIndex = 2;
      this.linkLabelInvertLokSymbol.TabStop = true;
      this.linkLabelInvertLokSymbol.Text = "Invert";
      this.linkLabelInvertLokSymbol.Click += new System.EventHandler(this.linkLabelInvertLokSymbol_Click);
      // 
      // Gleisgruppe
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.groupBoxLoksteuerung);
      this.Controls.Add(this.groupBoxSpurbreite);
      this.Controls.Add(this.groupBoxExtStw);
      this.Controls.Add(this.groupBoxLupenDarstellung);
      this.Controls.Add(this.groupBoxGPA);
      this.Controls.Add(this.groupBoxInvertLokSymbol);
      this.Controls.Add(this.groupBoxProgrammiergleis);
      this.Controls.Add(this.groupBoxSignalsicht1nach2);
      this.Controls.Add(this.groupBoxSignalsicht2nach1);
      this.Controls.Add(this.groupBoxStellbefehl);
      this.Controls.Add(this.groupBoxZugnummer);
      this.Controls.Add(this.groupBoxKmhMaxGerade);
      this.Controls.Add(this.groupBoxGleisfreimeldung);
      this.Controls.Add(this.groupBoxGleislaenge);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.groupBoxName);
      this.Name = "Gleisgruppe";
      this.Size = new System.Drawing.Size(729, 562);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.groupBoxKmhMaxGerade.ResumeLayout(false);
      this.groupBoxKmhMaxGerade.PerformLayout();
      this.groupBoxGleisfreimeldung.ResumeLayout(false);
      this.groupBoxGleisfreimeldung.PerformLayout();
      this.groupBoxGleislaenge.ResumeLayout(false);
      this.groupBoxGleislaenge.PerformLayout();
      this.groupBoxName.ResumeLayout(false);
      this.groupBoxName.PerformLayout();
      this.groupBoxZugnummer.ResumeLayout(false);
      this.groupBoxZugnummer.PerformLayout();
      this.groupBoxStellbefehl.ResumeLayout(false);
      this.groupBoxStellbefehl.PerformLayout();
      this.groupBoxSignalsicht2nach1.ResumeLayout(false);
      this.groupBoxSignalsicht2nach1.PerformLayout();
      this.groupBoxSignalsicht1nach2.ResumeLayout(false);
      this.groupBoxSignalsicht1nach2.PerformLayout();
      this.groupBoxProgrammiergleis.ResumeLayout(false);
      this.groupBoxProgrammiergleis.PerformLayout();
      this.groupBoxGPA.ResumeLayout(false);
      this.groupBoxGPA.PerformLayout();
      this.groupBoxPruefkmh.ResumeLayout(false);
      this.groupBoxPruefkmh.PerformLayout();
      this.groupBoxPruefrichtung.ResumeLayout(false);
      this.groupBoxPruefrichtung.PerformLayout();
      this.groupBoxLupenDarstellung.ResumeLayout(false);
      this.groupBoxLupenDarstellung.PerformLayout();
      this.groupBoxExtStw.ResumeLayout(false);
      this.groupBoxExtStw.PerformLayout();
      this.groupBoxExtGleisGrpID.ResumeLayout(false);
      this.groupBoxExtGleisGrpID.PerformLayout();
      this.groupBoxExtStellwerkGUID.ResumeLayout(false);
      this.groupBoxExtStellwerkGUID.PerformLayout();
      this.groupBoxSpurbreite.ResumeLayout(false);
      this.groupBoxSpurbreite.PerformLayout();
      this.groupBoxLoksteuerung.ResumeLayout(false);
      this.groupBoxInvertLokSymbol.ResumeLayout(false);
      this.groupBoxInvertLokSymbol.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
