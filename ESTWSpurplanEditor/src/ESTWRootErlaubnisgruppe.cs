using System;

namespace ESTWSpurplanEditor
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootErlaubnisgruppe : IValidate, IUniqueName, IUniqueStellbefehl, IIconSelection, IUniqueID
    {
        private string[] eAGleisfreimeldungField;

        private string[] eASignalHaltField;

        private ESTWRootErlaubnisgruppeEAext_STW_Verbindung eAext_STW_VerbindungField;

        private ESTWRootErlaubnisgruppeEAext_STW_Verbindung2 eAext_STW_Verbindung2Field;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        private bool bahnhofsblockField;

        private Erlaubnistyp ownDrivePermissionField;

        [System.Xml.Serialization.XmlElementAttribute("EAGleisfreimeldung", DataType = "IDREF")]
        public string[] EAGleisfreimeldung
        {
            get
            {
                return this.eAGleisfreimeldungField;
            }
            set
            {
                this.eAGleisfreimeldungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EASignalHalt", DataType = "IDREF")]
        public string[] EASignalHalt
        {
            get
            {
                return this.eASignalHaltField;
            }
            set
            {
                this.eASignalHaltField = value;
            }
        }

        public ESTWRootErlaubnisgruppeEAext_STW_Verbindung EAext_STW_Verbindung
        {
            get
            {
                return this.eAext_STW_VerbindungField;
            }
            set
            {
                this.eAext_STW_VerbindungField = value;
            }
        }

        public ESTWRootErlaubnisgruppeEAext_STW_Verbindung2 EAext_STW_Verbindung2
        {
            get
            {
                return this.eAext_STW_Verbindung2Field;
            }
            set
            {
                this.eAext_STW_Verbindung2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "ID")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl
        {
            get
            {
                return this.stellbefehlField;
            }
            set
            {
                this.stellbefehlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Bahnhofsblock
        {
            get
            {
                return this.bahnhofsblockField;
            }
            set
            {
                this.bahnhofsblockField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Erlaubnistyp OwnDrivePermission
        {
            get
            {
                return this.ownDrivePermissionField;
            }
            set
            {
                this.ownDrivePermissionField = value;
            }
        }
        public string CreateErlaubnisId()
        {
            string name = "ERL999";
            for (int i = 1; i <= 999; i++)
            {
                Int32 counter = 0;
                string strAux = "ERL" + i.ToString("000");
                for (int j = 0; j < Form1.m_estwRoot.AllErlaubnisgruppen.Length; j++)
                {
                    if (Form1.m_estwRoot.AllErlaubnisgruppen[j].ID == strAux)
                    {
                        counter++;
                    }
                }
                if (counter == 0)
                {
                    if (this.ID is null)
                    { ID = strAux; }
                    name = strAux;
                    break;
                }
            }
            return name;
        }
        public bool IsChangeable()
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ESTWRootPrellbockgruppeEinbaurichtung Einbaurichtung
        {
            get => Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Undefined;
            set { }
        }

        public string[] GetAllStates()
        {
            return new string[]
            {
                    Erlaubnistyp.inRichtung1.ToString(),
                    Erlaubnistyp.inRichtung2.ToString(),
            };
        }
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject is null) { throw new ArgumentNullException(); }
            if ((enclosingObject is ESTWRoot) == false) { throw new ArgumentException(); }

            if (Form1.EstwExist == false) { return false; }

            if (this.Name is null) { return false; }
            if (this.Name.Length == 0) { return false; }
            if (IsUniqueName(Name) == false) { return false; }

            if (this.ID is null) { return false; }
            if (this.ID.Length == 0) { return false; }
            if (IsUniqueID() == false) { return false; }

            if (this.Stellbefehl is null) { return false; }
            if (this.Stellbefehl.Length == 0) { return false; }
            if (this.Stellbefehl != this.Stellbefehl.ToUpper()) { return false; }
            if (IsUniqueStellbefehl(this.Stellbefehl) == false) { return false; }

            if (OwnDrivePermission == Erlaubnistyp.PermissionDirection_Undefined) { return false; }

            if (EAGleisfreimeldung != null)
            {
                if (IsValidEaGleisfreimeldung(EAGleisfreimeldung) == false) { return false; }
            }
            if (EASignalHalt != null)
            {
                if (IsValidEaSignalHalt(EASignalHalt) == false) { return false; }
            }
            if (EAext_STW_Verbindung is null) { return false; }
            if (IsValidGuid(EAext_STW_Verbindung.Value) == false) { return false; }
            if (EAext_STW_Verbindung.ext_ErlaubnisgruppenID is null ) { return false; }
            if (EAext_STW_Verbindung.ext_ErlaubnisgruppenID.Length != 6) { return false; }

            if (EAext_STW_Verbindung2 != null)
            {
                if (IsValidGuid(EAext_STW_Verbindung2.Value) == false) { return false; }
                if (EAext_STW_Verbindung2.ext_ErlaubnisgruppenID is null) { return false; }
                if (EAext_STW_Verbindung2.ext_ErlaubnisgruppenID.Length != 6) { return false; }
            }

            return true;
        }

        public bool IsValidGuid(string p)
        {
            try
            {
                System.Guid guid = new Guid(p);
                if (guid != Guid.Empty)
                { return true; }
            }
            catch (Exception)
            { }

            return false;
        }

        private bool IsValidEaSignalHalt(string[] strEaSignalHalt)
        {

            if (strEaSignalHalt is null)
            { throw new ArgumentNullException(); }

            int length = strEaSignalHalt.Length;
            for (int i = 0; i < length; i++)
            {
                if (Form1.m_estwRoot.FindSignal(strEaSignalHalt[i]) < 0)
                { return false; }
            }
            return true;
        }
        private bool IsValidEaGleisfreimeldung(string[] strEaGleisfreimeldung)
        {
            if (strEaGleisfreimeldung is null)
            { throw new ArgumentNullException(); }

            int length = strEaGleisfreimeldung.Length;
            for (int i = 0; i < length; i++)
            {
                if (Form1.m_estwRoot.FindGfmGruppe(strEaGleisfreimeldung[i]) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }
        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }
        public bool IsUniqueID()
        {
            int counter = 0;
            for (int i = 0; i < Form1.m_estwRoot.AllErlaubnisgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllErlaubnisgruppen[i].ID == ID)
                {
                    counter++;
                }
            }
            return counter <= 1;

        }
    }

}
