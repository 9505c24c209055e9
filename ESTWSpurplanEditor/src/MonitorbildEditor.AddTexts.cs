/*
 * Builds the editor's magnified-view display elements and answers two lookups over the loaded data
 * in Form1.m_estwRoot. Both lookups walk a signal group chain: FindSignal turns an ID into an
 * index into AllSignalgruppen, and each group's NextSignalGruppe leads on while it holds a
 * SignalGruppeREF. AddExtensionControl creates the shared layer control m_extctrl, and it must run
 * before any Add method, since each one registers its new control there. Each Add method creates a
 * display control, gives it a data provider and the next value of the shared m_iTabIndex counter,
 * and routes its mouse events to the form's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : System.Windows.Forms.Form, ESTW.ClientServerInterfaces.ESTWClient.IMonitorbildEditor
    {
        /// <summary>
        /// Walks the signal group chain from strSignalGrpId and sets ersatzsignal or vorsichtsignal
        /// when any group in the chain has that type. The flags are only ever set to true, never
        /// reset, so the caller must initialise them. A null or empty start ID leaves both
        /// untouched.
        /// </summary>
        private void SupportCheck(string strSignalGrpId, ref bool ersatzsignal, ref bool vorsichtsignal)
        {
            string id_osg = strSignalGrpId;
            while (!string.IsNullOrEmpty(id_osg))
            {
                // An ID that FindSignal does not know (negative index) ends the walk without an
                // error.
                int index = Form1.m_estwRoot.FindSignal(id_osg);
                if (index >= 0)
                {
                    ESTWRootSignalgruppe osg = (ESTWRootSignalgruppe)Form1.m_estwRoot.AllSignalgruppen[index];
                    if (osg.Type == ESTWRootSignalgruppeType.Ersatzsignal)
                        ersatzsignal = true;
                    else if (osg.Type == ESTWRootSignalgruppeType.Vorsichtsignal)
                        vorsichtsignal = true;
                    // Only a SignalGruppeREF choice links to a further group; any other element
                    // kind ends the chain. E.g. A -> B -> (no REF) visits A and B, then stops.
                    if (osg.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF)
                        id_osg = (string)osg.NextSignalGruppe.Item;
                    else
                        id_osg = null;
                }
                else
                    id_osg = null;
            }
        }

        /// <summary>
        /// Returns the first Fahrstrassengruppe whose signal group chain contains a group with ID
        /// strSignalgruppeId, else the first such Streckengruppe, else null. The result is typed
        /// object because it can be either kind, so callers must test its type before use.
        /// </summary>
        private object FindCorrespondingFahrstrassengruppe(string strSignalgruppeId)
        {
            object fsg = null;
            bool found = false;
            int iCount = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
            for (int i = 0; i < iCount && !found; ++i)
            {
                ESTWRootFahrstrassengruppe fstrg = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                // A group is skipped if it has no first signal group or if its first entry is not
                // a SignalGruppeREF.
                if (fstrg.FirstSignalgruppe != null)
                {
                    if (fstrg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                    {
                        string id_osg = (string)fstrg.FirstSignalgruppe.Item;
                        while (!string.IsNullOrEmpty(id_osg) && !found)
                        {
                            int index = Form1.m_estwRoot.FindSignal(id_osg);
                            if (index >= 0)
                            {
                                ESTWRootSignalgruppe osg = (ESTWRootSignalgruppe)Form1.m_estwRoot.AllSignalgruppen[index];
                                // The match is made on the ID of the found group record, not on
                                // the reference string that was looked up.
                                if (osg.ID == strSignalgruppeId)
                                {
                                    found = true;
                                    fsg = fstrg;
                                    // The break leaves the chain walk, and the found flag then
                                    // also ends the outer for loop, so the first match in array
                                    // order wins.
                                    break;
                                }
                                if (osg.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF)
                                    id_osg = (string)osg.NextSignalGruppe.Item;
                                else
                                    id_osg = null;
                            }
                            else
                                id_osg = null;
                        }
                    }
                }
            }
            // Streckengruppen are searched only when no Fahrstrassengruppe matched, so a signal
            // group reachable from both kinds resolves to the Fahrstrassengruppe.
            if (!found)
            {
                iCount = Form1.m_estwRoot.AllStreckengruppen.Length;
                for (int i = 0; i < iCount && !found; ++i)
                {
                    ESTWRootStreckengruppe strecke = Form1.m_estwRoot.AllStreckengruppen[i];
                    if (strecke.FirstSignalgruppe != null)
                    {
                        if (strecke.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                        {
                            string id_osg = (string)strecke.FirstSignalgruppe.Item;
                            while (!string.IsNullOrEmpty(id_osg) && !found)
                            {
                                int index = Form1.m_estwRoot.FindSignal(id_osg);
                                if (index >= 0)
                                {
                                    ESTWRootSignalgruppe osg = (ESTWRootSignalgruppe)Form1.m_estwRoot.AllSignalgruppen[index];
                                    if (osg.ID == strSignalgruppeId)
                                    {
                                        found = true;
                                        fsg = strecke;
                                        break;
                                    }
                                    if (osg.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF)
                                        id_osg = (string)osg.NextSignalGruppe.Item;
                                    else
                                        id_osg = null;
                                }
                                else
                                    id_osg = null;
                            }
                        }
                    }
                }
            }
            return fsg;
        }

        /// <summary>
        /// Creates the layer control that hosts all magnified-view elements. The AddLupe methods
        /// call m_extctrl.AddControl and set Layercontrol to it, so it has to exist before they
        /// run.
        /// </summary>
        private void AddExtensionControl()
        {
            this.m_extctrl = new ESTW.LayerControl();
            ((ISupportInitialize)(this.m_extctrl)).BeginInit();
            this.m_extctrl.Location = new Point(0, 0);
            this.m_extctrl.Name = "LayerControl";
            this.m_extctrl.OldLocation = new Point(0, 0);
            // m_iTabIndex is shared by every control created in these methods and is advanced
            // after each use, so tab indexes follow creation order.
            this.m_extctrl.TabIndex = m_iTabIndex++;
            // The layer is as wide as lupeEingabefeld1 and reaches from the top down to that
            // field's top edge; e.g. a field at Y 600 with width 1024 gives a 1024 x 600 layer.
            this.m_extctrl.Size = new Size(this.lupeEingabefeld1.Size.Width, this.lupeEingabefeld1.Location.Y);

            // The layer forwards its mouse, leave and drag-leave events to the same handlers the
            // form uses, so those handlers also see input on empty layer area.
            this.m_extctrl.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            this.m_extctrl.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            this.m_extctrl.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            this.m_extctrl.PrePaint += new PaintEventHandler(LayerControl_PrePaint);
            this.m_extctrl.MouseLeave += new EventHandler(MonitorbildEditor_MouseLeave);
            this.m_extctrl.DragLeave += new EventHandler(MonitorbildEditor_DragLeave);
        }

        /// <summary>
        /// Hooked to the layer's PrePaint in AddExtensionControl, so the cross cursor is removed
        /// ahead of every layer repaint.
        /// </summary>
        private void LayerControl_PrePaint(object sender, PaintEventArgs e)
        {
            // Kreuz Cursor löschen
            RemoveCrossCursor();
        }

        /// <summary>
        /// Adds a platform element. A BahnsteigObj holding the name, field count and display mode
        /// is recorded in UserAddedSymbols and becomes the DataProvider of a new Bahnsteig control
        /// at (xPos, yPos), rotated by winkel and named by id.
        /// </summary>
        private void AddLupeBahnsteig(string id, int xPos, int yPos, int winkel, string strName, int iFeldanzahl, ESTW.ClientServerInterfaces.ESTWStellwerk.BahnsteigDarstellung darstellung)
        {
            BahnsteigObj bahnsteigObj = new BahnsteigObj();
            bahnsteigObj.ID = id;
            bahnsteigObj.Text = strName;
            bahnsteigObj.Feldanzahl = iFeldanzahl;
            bahnsteigObj.Darstellung = darstellung;
            bahnsteigObj.IsBahnsteigChanged = false;	// noch nicht verändert
            this.UserAddedSymbols.Add(bahnsteigObj);

            ESTW.Bahnsteig tmpLupeBahnsteig = new ESTW.Bahnsteig();
            ((System.ComponentModel.ISupportInitialize)(tmpLupeBahnsteig)).BeginInit();
            // Layout is suspended while the control is set up and resumed with false at the end,
            // so no layout pass is forced then.
            this.SuspendLayout();
            tmpLupeBahnsteig.Location = new System.Drawing.Point(xPos, yPos);
            tmpLupeBahnsteig.Name = id;
            tmpLupeBahnsteig.OldLocation = new System.Drawing.Point(0, 0);
            // The control name is the element id, which ties the control to the data object
            // carrying the same ID.
            tmpLupeBahnsteig.TabIndex = m_iTabIndex++;
            tmpLupeBahnsteig.RotationAngle = winkel;

            tmpLupeBahnsteig.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            tmpLupeBahnsteig.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            tmpLupeBahnsteig.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            tmpLupeBahnsteig.PrePaint += new PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            // The control keeps a reference back to the layer and is also registered in it; both
            // steps need m_extctrl from AddExtensionControl.
            tmpLupeBahnsteig.Layercontrol = m_extctrl;
            m_extctrl.AddControl(tmpLupeBahnsteig);

            // The data provider is attached after the control is registered in the layer and
            // before EndInit closes its initialisation.
            tmpLupeBahnsteig.DataProvider = bahnsteigObj;

            ((System.ComponentModel.ISupportInitialize)(tmpLupeBahnsteig)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds a station text element. Unlike the other Add methods it records nothing in
        /// UserAddedSymbols, and strName goes to the control's Text rather than into the data
        /// provider.
        /// </summary>
        private void AddLupeBfTextElement(string id, int xPos, int yPos, int winkel, string strName, string strStellbefehl, string strKurzbezeichnung, bool bSupportSb, bool bSupportZl)
        {
            ESTW.BahnhofText tmpBfText = new ESTW.BahnhofText();
            ESTW.ClientServerInterfaces.ESTWStellwerk.IBfDataprovider bfObj = new ESTW.Stellwerk.BfDataprovider();
            // Values are stored as passed: strStellbefehl goes into BhfNr and strKurzbezeichnung
            // into Stellbefehl.
            bfObj.BhfNr = strStellbefehl;
            bfObj.Stellbefehl = strKurzbezeichnung;
            bfObj.SupportSb = bSupportSb;
            bfObj.SupportZl = bSupportZl;

            ((System.ComponentModel.ISupportInitialize)(tmpBfText)).BeginInit();
            this.SuspendLayout();
            tmpBfText.Location = new System.Drawing.Point(xPos, yPos);
            tmpBfText.Name = id;
            tmpBfText.OldLocation = new System.Drawing.Point(0, 0);
            tmpBfText.TabIndex = m_iTabIndex++;
            tmpBfText.RotationAngle = winkel;
            tmpBfText.Text = strName;

            tmpBfText.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            tmpBfText.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            tmpBfText.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            tmpBfText.PrePaint += new PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            // As for every element, the layer reference and the registration both depend on
            // m_extctrl being created first.
            tmpBfText.Layercontrol = m_extctrl;
            m_extctrl.AddControl(tmpBfText);

            tmpBfText.DataProvider = bfObj;

            ((System.ComponentModel.ISupportInitialize)(tmpBfText)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds a free text field. Its TextfeldObj, holding the text and the EstwColor, is recorded
        /// in UserAddedSymbols and serves as the data provider of the new Textfeld control.
        /// </summary>
        private void AddLupeTextElement(string id, int xPos, int yPos, int winkel, string strName, ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor farbe)
        {
            TextfeldObj textfeldObj = new TextfeldObj();
            textfeldObj.ID = id;
            textfeldObj.Text = strName;
            textfeldObj.TextColor = farbe;
            textfeldObj.IsTextChanged = false;	// noch nicht verändert
            this.UserAddedSymbols.Add(textfeldObj);

            ESTW.Textfeld tmpLupeTextfeld = new ESTW.Textfeld();
            ((System.ComponentModel.ISupportInitialize)(tmpLupeTextfeld)).BeginInit();
            this.SuspendLayout();
            tmpLupeTextfeld.Location = new System.Drawing.Point(xPos, yPos);
            tmpLupeTextfeld.Name = id;
            tmpLupeTextfeld.OldLocation = new System.Drawing.Point(0, 0);
            // Takes the next tab index from the shared counter, like every other element.
            tmpLupeTextfeld.TabIndex = m_iTabIndex++;
            tmpLupeTextfeld.RotationAngle = winkel;

            tmpLupeTextfeld.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            tmpLupeTextfeld.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            tmpLupeTextfeld.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            tmpLupeTextfeld.PrePaint += new PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            tmpLupeTextfeld.Layercontrol = m_extctrl;
            m_extctrl.AddControl(tmpLupeTextfeld);

            tmpLupeTextfeld.DataProvider = textfeldObj;

            ((System.ComponentModel.ISupportInitialize)(tmpLupeTextfeld)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds an inserted picture. Its BildeinblendungObj keeps the name and the file path, is
        /// recorded in UserAddedSymbols, and drives the new Bildeinblendung control; unlike the
        /// other elements, no rotation angle is set.
        /// </summary>
        private void AddLupeBildeinblendung(string id, int xPos, int yPos, string strName, string strDateiname)
        {
            BildeinblendungObj bildeinblendungObj = new BildeinblendungObj();
            bildeinblendungObj.ID = id;
            bildeinblendungObj.Text = strName;
            bildeinblendungObj.PathFileName = strDateiname;
            bildeinblendungObj.IsPictureChanged = false;	// noch nicht verändert
            this.UserAddedSymbols.Add(bildeinblendungObj);

            ESTW.Bildeinblendung tmpBildeinblendung = new ESTW.Bildeinblendung();
            ((System.ComponentModel.ISupportInitialize)(tmpBildeinblendung)).BeginInit();
            this.SuspendLayout();
            tmpBildeinblendung.Location = new System.Drawing.Point(xPos, yPos);
            tmpBildeinblendung.Name = id;
            tmpBildeinblendung.OldLocation = new System.Drawing.Point(0, 0);
            tmpBildeinblendung.TabIndex = m_iTabIndex++;

            tmpBildeinblendung.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            tmpBildeinblendung.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            tmpBildeinblendung.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            tmpBildeinblendung.PrePaint += new PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            tmpBildeinblendung.Layercontrol = m_extctrl;
            m_extctrl.AddControl(tmpBildeinblendung);

            // The picture control gets its file path only through this data provider, since the
            // path is set nowhere else here.
            tmpBildeinblendung.DataProvider = bildeinblendungObj;

            ((System.ComponentModel.ISupportInitialize)(tmpBildeinblendung)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
