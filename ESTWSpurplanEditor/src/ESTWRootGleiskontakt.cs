using ESTW.ClientServerInterfaces.ESTWStellwerk;
#pragma warning disable 1591

namespace ESTWSpurplanEditor {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    public class ESTWRootGleiskontakt : IValidate, IUniqueName, IUniqueStellbefehl, IUniqueHwPort, IRemoveNextGruppe, IIconSelection, IUniqueID {
        
        private string hWPortField;
        private string doppelkontaktField;
        private NextGruppeType nextGruppe1Field;
        private NextGruppeType nextGruppe2Field;
        private string idField;
        private string nameField;
        private string stellbefehlField;
        private ESTWRootPrellbockgruppeEinbaurichtung einbaurichtungField;

        /// <remarks/>
        public ESTWRootGleiskontakt() {
            this.einbaurichtungField = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string HWPort {
            get {
                return this.hWPortField;
            }
            set {
                this.hWPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Doppelkontakt {
            get {
                return this.doppelkontaktField;
            }
            set {
                this.doppelkontaktField = value;
            }
        }
        
        /// <remarks/>
        public NextGruppeType NextGruppe1 {
            get {
                return this.nextGruppe1Field;
            }
            set {
                this.nextGruppe1Field = value;
            }
        }
        
        /// <remarks/>
        public NextGruppeType NextGruppe2 {
            get {
                return this.nextGruppe2Field;
            }
            set {
                this.nextGruppe2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl {
            get {
                return this.stellbefehlField;
            }
            set {
                this.stellbefehlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung {
            get {
                return this.einbaurichtungField;
            }
            set {
                this.einbaurichtungField = value;
            }
        }



        /***************************************************************************/
        public void RemoveNextGruppe(ConnectionPoint vbtyp, Form1 form1) {
            if (vbtyp == ConnectionPoint.CP1) {
                NextGruppeType tempNextGruppe = this.NextGruppe1;
                this.NextGruppe1 = null;
                if (tempNextGruppe != null) {
                    if ((string.IsNullOrEmpty(tempNextGruppe.Item) == false) && (tempNextGruppe.VerbindungMit != null)) {
                        IRemoveNextGruppe irem = (Form1.m_estwRoot.GetObjFRomId(tempNextGruppe.Item) as IRemoveNextGruppe);
                        if (irem != null) {
                            form1.RemoveConnection(irem, tempNextGruppe.VerbindungMit);
                        }
                    }
                }

            } else if (vbtyp == ConnectionPoint.CP2) {
                NextGruppeType tempNextGruppe = this.NextGruppe2;
                this.NextGruppe2 = null;
                if (tempNextGruppe != null) {
                    if ((string.IsNullOrEmpty(tempNextGruppe.Item) == false) && (tempNextGruppe.VerbindungMit != null)) {
                        IRemoveNextGruppe irem = (Form1.m_estwRoot.GetObjFRomId(tempNextGruppe.Item) as IRemoveNextGruppe);
                        if (irem != null) {
                            form1.RemoveConnection(irem, tempNextGruppe.VerbindungMit);
                        }
                    }
                }
            }
        }



        /***************************************************************************/
        public string CreateKontaktId() {
            string res = "K9999";
            for (int i = 1; i <= 9999; i++) {
                int iz = 0;
                string temp = "K" + i.ToString("0000");

                int al = Form1.m_estwRoot.AllGleiskontakte.Length;
                for (int a = 0; a < al; a++) {
                    if (Form1.m_estwRoot.AllGleiskontakte[a].ID == temp) {
                        iz++;
                    }
                }
                if (iz == 0) {
                    if (this.ID == null) {
                        this.ID = temp;
                    }
                    res = temp;
                    break;
                }
            }
            return res;

        }


        /***************************************************************************/
        /// <summary>
        /// Ist dieser Gleiskontakt konsistent?
        /// </summary>
        /// <param name="enclosingObject">eigenes Haupt-Objekt cESTWRoot</param>
        public bool IsValid(object enclosingObject) {

            if (enclosingObject == null) {
                throw new System.ArgumentNullException();
            } else if ((enclosingObject is ESTWRoot) == false) {
                throw new System.ArgumentException();
            }


            if (Form1.EstwExist == false) {
                return false;
            } else if (this.Name == null) {
                return false;
            } else if (this.Name.Length == 0) {
                return false;
            } else if (this.IsUniqueName(this.Name) == false) {
                return false;

            } else if (this.ID == null) {
                return false;
            } else if (this.ID.Length == 0) {
                return false;
            } else if (IsUniqueID() == false) {
                return false;


            } else if (this.Stellbefehl == null) {
                return false;
            } else if (this.Stellbefehl.Length == 0) {
                return false;
            } else if (this.Stellbefehl != this.Stellbefehl.ToUpper()) {
                return false;
            } else if (this.IsUniqueStellbefehl(this.Stellbefehl) == false) {
                return false;
            } else if ((string.IsNullOrEmpty(this.Doppelkontakt) == false) && (IsValidDoppelkontakt(this.Doppelkontakt) == false)) {
                return false;
            } else if (this.HWPort == null) {          // wird im Nachhinein eingefuegt, daher hier pruefen !
                return false;
            } else if (Form1.m_estwRoot.FindHwPort(this.HWPort) < 0) {
                return false;
            } else if (this.IsUniqueHwPort(this.HWPort) == false) {
                return false;
            } else if (this.Einbaurichtung != ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2) {                     // muss immer so sein !
                return false;
                // ==========
            } else if (this.NextGruppe1 == null) {
                return false;
            } else if (this.NextGruppe2 == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe1.Item) < 0) {
                return false;
                // ==========
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.BahnuebergangsgruppeREF && Form1.m_estwRoot.FindBahnuebergangGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.FahrstrassengruppeREF && Form1.m_estwRoot.FindFahrstrGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleisgruppeREF && Form1.m_estwRoot.FindGleisGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.GleiskontaktREF && Form1.m_estwRoot.FindGleiskontaktGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.PrellbockREF && Form1.m_estwRoot.FindPrellbockGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.RichtungswechselREF && Form1.m_estwRoot.FindRichtungswechselGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.SchaltmittelREF && Form1.m_estwRoot.FindSchaltmittelGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.StreckengruppeREF && Form1.m_estwRoot.FindStreckenGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.WeichengruppeREF && Form1.m_estwRoot.FindWeiche(this.NextGruppe2.Item) < 0) {
                return false;
                // +++++++ Relaisblock +++++++++
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe1.Item == null) {
                return false;
            } else if (this.NextGruppe1.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe1.Item) < 0) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && this.NextGruppe2.Item == null) {
                return false;
            } else if (this.NextGruppe2.ItemElementName == ItemChoiceType.RelaisblockgruppeREF && Form1.m_estwRoot.FindRelaisblockGruppe(this.NextGruppe2.Item) < 0) {
                return false;
            }


            return true;
        }
        /// <summary>
        /// Existiert bereits ein Gleismittelkontakt mit der ID ?        
        /// </summary>
        private bool IsValidDoppelkontakt(string doppelkontakt) {
            if (Form1.m_estwRoot.FindGfmGruppe(doppelkontakt) < 0) {
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        ///  ist es einmalige HW-Port ? !
        /// </summary>
        public bool IsUniqueHwPort(string strHwPort) {
            return Form1.m_estwRoot.IsUniqueHwPort(strHwPort);
        }

        public bool IsEingang(string strHwPort) {
            return true;
        }


        /// <summary>
        /// istder Name einmalig  ?
        /// </summary>
        public bool IsUniqueName(string strName) {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        /// <summary>
        /// istr der Stellbefehl einmalig  ?
        /// </summary>
        public bool IsUniqueStellbefehl(string strStellbefehl) {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueID() {
            int iz = 0;
            int al = Form1.m_estwRoot.AllGleiskontakte.Length;
            for (int a = 0; a < al; a++) {
                if (Form1.m_estwRoot.AllGleiskontakte[a].ID == this.ID) {
                    iz++;
                }
            }
            return (iz <= 1);
        }

        public bool IsChangeable() {
            return false;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ESTWRootPrellbockgruppeEinbaurichtung ChangeIcon {
            get {
                return this.Einbaurichtung;
            }
            set {
                this.Einbaurichtung = value;
            }
        }

    }



}

#pragma warning restore 1591
