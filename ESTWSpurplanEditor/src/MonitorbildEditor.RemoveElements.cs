/*
 * Removes and adds the elements of the monitor image being edited. Each public Remove method first
 * deletes the on-screen control through RemoveLupenElement. When MonitorbildID starts with "LB" or
 * "BB", it then looks up the matching ESTWRootMonitorbild in Form1.m_estwRoot and deletes the
 * data-model entry with that id. Finally it refreshes MainForm's monitor images and repaints
 * m_extctrl. The private Add methods build a display control, route its mouse and pre-paint events
 * to the editor's handlers, register it with m_extctrl and, for most element types, attach a data
 * provider, all inside BeginInit/EndInit and SuspendLayout/ResumeLayout. Zfm and Fuem controls
 * carry a "ZFM" or "FUEM" name suffix, which the matching Remove methods strip before addressing
 * the data model.
 */
using System;
using System.Drawing;
using System.Resources;
using ESTW;
using System.Windows.Forms;
using ESTW.Stellwerk;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : System.Windows.Forms.Form, IMonitorbildEditor
    {
        #region Remove from Lupenbild

        /// <summary>
        /// Counterpart of AddLupeZfmElement, which names the control id + "ZFM". The id received
        /// here is that control name, so it is used unchanged to remove the control and only loses
        /// its suffix for the data-model call.
        /// </summary>
        public void RemoveMonitorbildZfm(string id)
        {
            // The control goes first, so it disappears from the layer even when no monitor image
            // is found below and the model call is skipped.
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            // The "LB" and "BB" branches perform the same lookup. Any other prefix leaves lupe
            // null, so the ?. call below does nothing and only the control is gone.
            if (MonitorbildID.StartsWith("LB")) {
                // The returned position is used straight as an index into AllMonitorbilder, so
                // MonitorbildID has to be found in the root for the lookup to address the right
                // image.
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // Replace removes every occurrence of "ZFM", not just a trailing one. For example,
            // "12ZFM" becomes "12", and that suffix-free id is what reaches the data model.
            lupe?.RemoveMonitorbildZfm(id.Replace("ZFM", ""));        
            // Called after the model change, so any refresh it performs already sees the element
            // removed. Invalidate then asks m_extctrl to repaint without the deleted control.
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Same sequence as the Zfm variant, but the id reaches both the control removal and the
        /// data model unchanged, because Bahnuebergangsgruppe controls get no name suffix here.
        /// </summary>
        public void RemoveMonitorbildBahnuebergangsgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildBahnuebergangsgruppe(id);        
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes an Erlaubnisgruppe. The id passes unchanged to RemoveLupenElement and to the
        /// monitor image, following the same lookup and refresh order as the other Remove methods.
        /// </summary>
        public void RemoveMonitorbildErlaubnisgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildErlaubnisgruppe(id);        
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Relaisblockgruppe from the layer and then issues two removals on the monitor
        /// image with the same id.
        /// </summary>
        public void RemoveMonitorbildRelaisblockgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildRelaisblockgruppe(id);
            // The same id is also removed from the ZugstrgruppeOhneSignal entries. Deleting a
            // relay block group therefore also deletes a route group of that name, and both calls
            // are skipped together when lupe is null.
            lupe?.RemoveMonitorbildZugstrgruppeOhneSignal(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Counterpart of AddLupeFuemElement, which names its control id + "FUEM". For example,
        /// "A3FUEM" is removed as a control under that full name and as "A3" from the data model.
        /// </summary>
        public void RemoveMonitorbildFuem(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // Like the ZFM case, Replace strips every "FUEM" occurrence in the id, not only a
            // suffix.
            lupe?.RemoveMonitorbildFuem(id.Replace("FUEM",""));        
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Rangierstrgruppe without signal. The unchanged id goes to the layer and the
        /// monitor image, and the refresh follows as in the other Remove methods.
        /// </summary>
        public void RemoveMonitorbildRangierstrgruppeOhneSignal(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildRangierstrgruppeOhneSignal(id);                
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Zugstrgruppe without signal. RemoveMonitorbildRelaisblockgruppe issues this
        /// same model call too, so an entry can also disappear through that path.
        /// </summary>
        public void RemoveMonitorbildZugstrgruppeOhneSignal(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildZugstrgruppeOhneSignal(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Gleisgruppe by its unchanged id. Track controls come from AddLupeGleisElement,
        /// which names them with the plain id.
        /// </summary>
        public void RemoveMonitorbildGleisgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildGleisgruppe(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Bahnsteig. The id is used unchanged, and the model call is skipped when
        /// MonitorbildID has neither the "LB" nor the "BB" prefix.
        /// </summary>
        public void RemoveMonitorbildBahnsteig(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildBahnsteig(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a Bildeinblendung from the layer and, when a monitor image is found, from its
        /// data model.
        /// </summary>
        public void RemoveMonitorbildBildeinblendung(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildBildeinblendung(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Removes a text element, with the same layer-then-model-then-refresh order as the other
        /// Remove methods.
        /// </summary>
        public void RemoveMonitorbildText(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildText(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }


        /// <summary>
        /// Removes a ZnGrp entry by its unchanged id. Zn fields are added by AddZnField under their
        /// plain id.
        /// </summary>
        public void RemoveMonitorbildZnGrp(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildZnGrp(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// The public name says Prellbock, but the monitor image is asked to remove a
        /// Prellbockgruppe with that id.
        /// </summary>
        public void RemoveMonitorbildPrellbock(string id) {
            RemoveLupenElement(id);
            ESTWRootMonitorbild lupe = null;
            if (MonitorbildID.StartsWith("LB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            } else if (MonitorbildID.StartsWith("BB")) {
                int index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                lupe = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            lupe?.RemoveMonitorbildPrellbockgruppe(id);        
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }
        #endregion

        #region Add to Lupenbild
        /// <summary>
        /// Creates a FuemMelder that starts in Dauerlicht state and carries the Ausfahrsperrmelder
        /// flag. Unlike the data-provider elements, its state is set before AddControl and no
        /// provider is attached. Its "FUEM" name suffix is what RemoveMonitorbildFuem strips again.
        /// </summary>
        private void AddLupeFuemElement(string id, int xPos, int yPos, int winkel, string strName, bool isAusfahrsperrmelder)
        {
            ESTW.FuemMelder newElement = new ESTW.FuemMelder();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            // SuspendLayout pairs with ResumeLayout(false) at the end, so the property changes
            // below do not each trigger a layout pass.
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            // The suffix keeps this control name apart from other elements created with the same
            // id.
            newElement.Name = id + "FUEM";
            // OldLocation starts at the origin for every new element.
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            // Post-increment: the element takes the current counter and the counter advances. For
            // example, the element gets 7 and m_iTabIndex becomes 8, so each later call gets the
            // next number.
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            // Every Add method wires the same four editor handlers, so all placed elements share
            // the editor's mouse and pre-paint handling.
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            // The element is linked back to m_extctrl before it is registered there.
            newElement.Layercontrol = m_extctrl;
            newElement.Fuemstate = FuemState.Dauerlicht;
            newElement.IsAusfahrSperrmelder = isAusfahrsperrmelder;
            m_extctrl.AddControl(newElement);
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            // False resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Builds a ZugstrStartZielOhneSignal backed by a HauptsperrsignalDataprovider. The
        /// caller's flags go into the provider. The main-signal, block-signal, substitute-signal,
        /// Kennlicht and caution options are fixed to false.
        /// </summary>
        private void AddLupeFahrstrassenelement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isElokSchutz, bool isZugstrasseZielAllowed, bool isMittelweichenStart,string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis) {
            ZugstrStartZielOhneSignal newElement = new ESTW.ZugstrStartZielOhneSignal();
            ESTW.Stellwerk.HauptsperrsignalDataprovider hpdp = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            newElement.ColoredTextfield = bColoredTextField;
            // Always true on the control, whatever isMittelweichenStart is. That parameter only
            // reaches the provider.
            newElement.IsMittelweichenStartStellbar = true;
            hpdp.IsElokSchutz = isElokSchutz;
            // Fixed to false for this element type, along with the block-signal and signal-aspect
            // options set below.
            hpdp.IsHauptsperrsignal = false;
            hpdp.IsMittelweichenStart = isMittelweichenStart;
            hpdp.IsSelbstBlocksignal = false;
            hpdp.IsZentralBlocksignal = false;
            hpdp.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
            hpdp.IsLinksVomGleis = isLinksVomGleis;
            hpdp.Stellbefehl = strStellbefehl;
            hpdp.SupportErsatzsignal = false;
            hpdp.SupportKennlicht = false;
            hpdp.SupportSb = supportSb;
            hpdp.SupportVorsichtsignal = false;
            hpdp.SupportZl = supportZl;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            // The provider is attached only after AddControl and before EndInit, so the control
            // already belongs to m_extctrl when it receives its data.
            newElement.DataProvider = hpdp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Same construction as AddLupeFahrstrassenelement, but it takes no Elok or Mittelweichen
        /// parameters. Both options are forced to false in the provider.
        /// </summary>
        private void AddLupeStreckengruppenelement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isZugstrasseZielAllowed, string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis) {
            ZugstrStartZielOhneSignal newElement = new ESTW.ZugstrStartZielOhneSignal();
            ESTW.Stellwerk.HauptsperrsignalDataprovider hpdp = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            newElement.ColoredTextfield = bColoredTextField;
            newElement.IsMittelweichenStartStellbar = true;
            // Fixed false here, while the Fahrstrassen variant takes these two values from its
            // caller.
            hpdp.IsElokSchutz = false;
            hpdp.IsHauptsperrsignal = false;
            hpdp.IsMittelweichenStart = false;
            hpdp.IsSelbstBlocksignal = false;
            hpdp.IsZentralBlocksignal = false;
            hpdp.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
            hpdp.IsLinksVomGleis = isLinksVomGleis;
            hpdp.Stellbefehl = strStellbefehl;
            hpdp.SupportErsatzsignal = false;
            hpdp.SupportKennlicht = false;
            hpdp.SupportSb = supportSb;
            hpdp.SupportVorsichtsignal = false;
            hpdp.SupportZl = supportZl;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            newElement.DataProvider = hpdp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Variant of AddLupeFahrstrassenelement that uses ZugstrStartZielOhneSignalBerue. It takes
        /// one extra flag, bSupportSperrsignal, and otherwise fills the provider the same way.
        /// </summary>
        private void AddBerueFahrstrassenelement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isElokSchutz, bool isZugstrasseZielAllowed, bool isMittelweichenStart, string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis,bool bSupportSperrsignal) {
            ZugstrStartZielOhneSignalBerue newElement = new ESTW.ZugstrStartZielOhneSignalBerue();
            ESTW.Stellwerk.HauptsperrsignalDataprovider hpdp = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            newElement.ColoredTextfield = bColoredTextField;
            // The Sperrsignal flag is set on the control here and again on its provider below, so
            // both carry the same value.
            newElement.SupportSperrsignal = bSupportSperrsignal;
            newElement.IsMittelweichenStartStellbar = true;
            hpdp.IsElokSchutz = isElokSchutz;
            hpdp.IsHauptsperrsignal = false;
            hpdp.IsMittelweichenStart = isMittelweichenStart;
            hpdp.IsSelbstBlocksignal = false;
            hpdp.IsZentralBlocksignal = false;
            hpdp.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
            hpdp.IsLinksVomGleis = isLinksVomGleis;
            hpdp.Stellbefehl = strStellbefehl;
            hpdp.SupportErsatzsignal = false;
            hpdp.SupportKennlicht = false;
            hpdp.SupportSb = supportSb;
            hpdp.SupportVorsichtsignal = false;
            hpdp.SupportZl = supportZl;
            // Mirrors the control's SupportSperrsignal, which only the Berue element types set.
            hpdp.SupportSperrsignal = bSupportSperrsignal;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            newElement.DataProvider = hpdp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Berue counterpart of AddLupeStreckengruppenelement. Elok protection and Mittelweichen
        /// start are fixed to false, and bSupportSperrsignal goes to both the control and the
        /// provider.
        /// </summary>
        private void AddBerueStreckengruppenelement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isZugstrasseZielAllowed, string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis, bool bSupportSperrsignal) {
            ZugstrStartZielOhneSignalBerue newElement = new ESTW.ZugstrStartZielOhneSignalBerue();
            ESTW.Stellwerk.HauptsperrsignalDataprovider hpdp = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            newElement.ColoredTextfield = bColoredTextField;
            newElement.SupportSperrsignal = bSupportSperrsignal;
            newElement.IsMittelweichenStartStellbar = true;
            hpdp.IsElokSchutz = false;
            hpdp.IsHauptsperrsignal = false;
            hpdp.IsMittelweichenStart = false;
            hpdp.IsSelbstBlocksignal = false;
            hpdp.IsZentralBlocksignal = false;
            hpdp.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
            hpdp.IsLinksVomGleis = isLinksVomGleis;
            hpdp.Stellbefehl = strStellbefehl;
            hpdp.SupportErsatzsignal = false;
            hpdp.SupportKennlicht = false;
            hpdp.SupportSb = supportSb;
            hpdp.SupportVorsichtsignal = false;
            hpdp.SupportZl = supportZl;
            // Same value as the control received above, keeping the two in step.
            hpdp.SupportSperrsignal = bSupportSperrsignal;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            newElement.DataProvider = hpdp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Creates a ZfmMelder whose name gets a "ZFM" suffix, matching what RemoveMonitorbildZfm
        /// strips. No data provider is attached.
        /// </summary>
        private void AddLupeZfmElement(string id, int xPos, int yPos, int winkel, string strName) {
            ESTW.ZfmMelder newElement = new ESTW.ZfmMelder();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id + "ZFM";
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            // The Dauerlicht state is set after AddControl here, whereas the Fuem variant sets its
            // state before registering.
            newElement.Zfmstate = ZfmState.DAUERLICHT;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Places an AnbietenAnnehmenVoranzeigefeld backed by a ZnDataProvider that holds only the
        /// Anbietefeld flag and the command string. Position, rotation and events follow the common
        /// pattern.
        /// </summary>
        private void AddZnField(string id, int xPos, int yPos, int winkel, string strName, string stellbefehl, bool isAnbietefeld) {
            AnbietenAnnehmenVoranzeigefeld newElement = new AnbietenAnnehmenVoranzeigefeld();
            ZnDataProvider zndp = new ZnDataProvider();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            // isAnbietefeld goes only into the provider, not onto the control itself.
            zndp.IsAnbietefeld = isAnbietefeld;
            zndp.Stellbefehl = stellbefehl;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            // As with the other provider-based elements, the provider is attached after AddControl
            // and before EndInit.
            newElement.DataProvider = zndp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds an ESTW.Gleis track element. Its GleisDataprovider receives the two
        /// connection-point arrays, the GFM, lock-symbol and Zugnummer display flags, the command
        /// string and the foreign-ESTW marker.
        /// </summary>
        private void AddLupeGleisElement(string id, int xPos, int yPos, int winkel, string strName,
            System.Drawing.PointF[] points1,
            System.Drawing.PointF[] points2,
            bool isAzGfm, bool isSelbstblock,bool isStrecke,
             bool supportGfm,
             bool supportZugnummer, bool showVerschlussSymbolLinks, bool showVerschlussSymbolRechts,
             bool showGfmSymbol1, bool showGfmSymbol2, string stellbefehl, bool isForeignEstw, bool onlyShowZn) {
            ESTW.Gleis newElement = new ESTW.Gleis();
            ((System.ComponentModel.ISupportInitialize)(newElement)).BeginInit();
            // Here the provider is created after BeginInit. Its properties are set before the
            // control is registered, but it is attached only after AddControl.
            ESTW.ClientServerInterfaces.ESTWStellwerk.GleisDataprovider hpdp = new ESTW.ClientServerInterfaces.ESTWStellwerk.GleisDataprovider();            
            this.SuspendLayout();
            newElement.Location = new System.Drawing.Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new System.Drawing.Point(0, 0);
            newElement.TabIndex = m_iTabIndex++;
            newElement.RotationAngle = winkel;
            newElement.Text = strName;
            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            newElement.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
            hpdp.IsAzGfm = isAzGfm;
            hpdp.IsSelbstblock = isSelbstblock;
            hpdp.IsStrecke = isStrecke;
            hpdp.Stellbefehl = stellbefehl;
            hpdp.SupportGfm = supportGfm;
            // Non-short-circuit OR on two bools, so onlyShowZn forces Zugnummer support. For
            // example, supportZugnummer false with onlyShowZn true gives true; only both false
            // gives false.
            hpdp.SupportZugnummer = supportZugnummer | onlyShowZn;
            hpdp.ShowVerschlussSymbolLinks = showVerschlussSymbolLinks;
            hpdp.ShowVerschlussSymbolRechts = showVerschlussSymbolRechts;
            hpdp.ShowGfmSymbol1 = showGfmSymbol1;
            hpdp.ShowGfmSymbol2 = showGfmSymbol2;
            // The two point arrays are handed over as given, one per connection side.
            hpdp.ConnectionPoints1 = points1;
            hpdp.ConnectionPoints2 = points2;
            hpdp.IsForeignEstw = isForeignEstw;
            // Set together with the forced SupportZugnummer above, so the provider never shows
            // only the Zn while reporting no Zugnummer support.
            hpdp.OnlyShowZn = onlyShowZn;
            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);
            // The provider is attached after the control is registered in m_extctrl, as in the
            // other provider-based Add methods.
            newElement.DataProvider = hpdp;
            ((System.ComponentModel.ISupportInitialize)(newElement)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
