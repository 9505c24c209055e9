namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildBahnuebergang : IValidate, IConnectionPoints {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung buegruppendarstellungField;
        
        private ConnectionsPointsType connectionPoint1Field;
        
        private ConnectionsPointsType connectionPoint2Field;
        
        private ConnectionsPointsType connectionPoint3Field;
        
        private ConnectionsPointsType connectionPoint4Field;
        
        private string refField;
        
        private bool zweigleisigField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        public ESTWRootPrellbockgruppeEinbaurichtung Buegruppendarstellung {
            get {
                return this.buegruppendarstellungField;
            }
            set {
                this.buegruppendarstellungField = value;
            }
        }
        
        public ConnectionsPointsType ConnectionPoint1 {
            get {
                return this.connectionPoint1Field;
            }
            set {
                this.connectionPoint1Field = value;
            }
        }
        
        public ConnectionsPointsType ConnectionPoint2 {
            get {
                return this.connectionPoint2Field;
            }
            set {
                this.connectionPoint2Field = value;
            }
        }
        
        public ConnectionsPointsType ConnectionPoint3 {
            get {
                return this.connectionPoint3Field;
            }
            set {
                this.connectionPoint3Field = value;
            }
        }
        
        public ConnectionsPointsType ConnectionPoint4 {
            get {
                return this.connectionPoint4Field;
            }
            set {
                this.connectionPoint4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool zweigleisig {
            get {
                return this.zweigleisigField;
            }
            set {
                this.zweigleisigField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            if (Ref == null) {
                return false;
            }
            if (Ref.Length == 0) {
                return false;
            }
            if (Form1.m_estwRoot.FindBahnuebergangGruppe(Ref) < 0) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }

        public int GetConnectionPointsCount() {
        	return 4;
        }
        
        [XmlIgnore]
        public IConnectionPointsType this[int iIndex] {
            get {
                if ((iIndex < 0) || (iIndex > 3)) {
                	throw new IndexOutOfRangeException("iIndex must be 0, 1, 2 or 3");
                }
                if (iIndex == 0) {
                	return ConnectionPoint1;
                } else if (iIndex == 1) {
                	return ConnectionPoint2;
                } else if (iIndex == 2) {
                	return ConnectionPoint3;
                } else return ConnectionPoint4;
            }
            set {
                if ((iIndex < 0) || (iIndex > 3)) {
                	throw new IndexOutOfRangeException("iIndex must be 0, 1, 2 or 3");
                }
                if (iIndex == 0) {
                	ConnectionPoint1 = value as ConnectionsPointsType;
                } else if (iIndex == 1) {
                	ConnectionPoint2 = value as ConnectionsPointsType;
                } else if (iIndex == 2) {
                	ConnectionPoint3 = value as ConnectionsPointsType;
                } else ConnectionPoint4 = value as ConnectionsPointsType;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildRelaisblockgruppenelement : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung relaisblockgruppendarstellungField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        public ESTWRootPrellbockgruppeEinbaurichtung Relaisblockgruppendarstellung {
            get {
                return this.relaisblockgruppendarstellungField;
            }
            set {
                this.relaisblockgruppendarstellungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            if (Ref == null) {
                return false;
            }
            if (Ref.Length == 0) {
                return false;
            }
            if (Form1.m_estwRoot.FindRelaisblockGruppe(Ref) < 0) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildPrellbock : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private ESTWRootPrellbockgruppeEinbaurichtung prellbockdarstellungField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        public ESTWRootPrellbockgruppeEinbaurichtung Prellbockdarstellung {
            get {
                return this.prellbockdarstellungField;
            }
            set {
                this.prellbockdarstellungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            if (Ref == null) {
                return false;
            }
            if (Ref.Length == 0) {
                return false;
            }
            if (Form1.m_estwRoot.FindPrellbockGruppe(Ref) < 0) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildText : IValidate, IUniqueID {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private string farbeField;
        
        private string textField;
        
        private string refField;
        
        private bool supportBhfMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Farbe {
            get {
                return this.farbeField;
            }
            set {
                this.farbeField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool SupportBhfMenu {
            get {
                return this.supportBhfMenuField;
            }
            set {
                this.supportBhfMenuField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            if (Text == null) {
                return false;
            }
            if (Text.Length == 0) {
                return false;
            }
            return true;
        }
        
        private bool IsValidSchriftgroesse (string strSchriftgroesse) {
            if (strSchriftgroesse == null) {
                throw new ArgumentNullException();
            }
            if (strSchriftgroesse.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strSchriftgroesse);
                if (i >= 0) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }

        public bool IsUniqueID() {
            return true;
        }

        [XmlIgnore]
        public string ID {
            get { return Ref; }
            set { Ref = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildBahnsteig : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private string bahnsteigdarstellungField;
        
        private string feldanzahlField;
        
        private string textField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Bahnsteigdarstellung {
            get {
                return this.bahnsteigdarstellungField;
            }
            set {
                this.bahnsteigdarstellungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Feldanzahl {
            get {
                return this.feldanzahlField;
            }
            set {
                this.feldanzahlField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }

        public bool IsValid(object enclosingObject) {
            if (!String.IsNullOrEmpty(Bahnsteigdarstellung)) {
                if (Bahnsteigdarstellung == "ZweiBahnsteigkanten") { Bahnsteigdarstellung = "0"; Form1.EstwChanged = true; }
                else if (Bahnsteigdarstellung == "BahnsteigOben") { Bahnsteigdarstellung = "1"; Form1.EstwChanged = true; }
                else if (Bahnsteigdarstellung == "BahnsteigUnten") { Bahnsteigdarstellung = "2"; Form1.EstwChanged = true; }
            }

            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidLaenge (string strLaenge) {
            if (strLaenge == null) {
                throw new ArgumentNullException();
            }
            if (strLaenge.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strLaenge);
                if (i >= 0) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildUeberfuehrung : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string anzahlUeberfuehrungsGleiseField;
        
        private string überführungsdarstellungField;
        
        private string anzahlUeberbrueckterGleiseField;
        
        private string textField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string AnzahlUeberfuehrungsGleise {
            get {
                return this.anzahlUeberfuehrungsGleiseField;
            }
            set {
                this.anzahlUeberfuehrungsGleiseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Überführungsdarstellung {
            get {
                return this.überführungsdarstellungField;
            }
            set {
                this.überführungsdarstellungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string AnzahlUeberbrueckterGleise {
            get {
                return this.anzahlUeberbrueckterGleiseField;
            }
            set {
                this.anzahlUeberbrueckterGleiseField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidLaenge (string strLaenge) {
            if (strLaenge == null) {
                throw new ArgumentNullException();
            }
            if (strLaenge.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strLaenge);
                if (i >= 0) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildZNMerkschild : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            if (Ref == null) {
                return false;
            }
            if (Ref.Length == 0) {
                return false;
            }
            if (Form1.m_estwRoot.FindZugnummerngruppe(Ref) < 0) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ESTWRootMonitorbildLupenbereichslinie : IValidate {
        
        private string xField;
        
        private string yField;
        
        private string winkelField;
        
        private string laengeField;
        
        private string textField;
        
        private string refField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get {
                return this.winkelField;
            }
            set {
                this.winkelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Laenge {
            get {
                return this.laengeField;
            }
            set {
                this.laengeField = value;
            }
        }
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        public bool IsValid(object enclosingObject) {
            if (Laenge == null) {
                return false;
            }
            if (Laenge.Length == 0) {
                return false;
            }
            if (IsValidLaenge(Laenge) == false) {
                return false;
            }
            if (Winkel == null) {
                return false;
            }
            if (Winkel.Length == 0) {
                return false;
            }
            if (IsValidWinkel(Winkel) == false) {
                return false;
            }
            if (X == null) {
                return false;
            }
            if (X.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(X) == false) {
                return false;
            }
            if (Y == null) {
                return false;
            }
            if (Y.Length == 0) {
                return false;
            }
            if (IsValidKoordinate(Y) == false) {
                return false;
            }
            return true;
        }
        
        private bool IsValidKoordinate (string k) {
            if (k == null) {
                throw new ArgumentNullException();
            }
            if (k.Length == 0) {
                return false;
            }
            try {
                int x = int.Parse(k);
                return true;
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidWinkel (string strWinkel) {
            if (strWinkel == null) {
                throw new ArgumentNullException();
            }
            if (strWinkel.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strWinkel);
                if ((i >= 0) && (i <= 360)) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
        
        private bool IsValidLaenge (string strLaenge) {
            if (strLaenge == null) {
                throw new ArgumentNullException();
            }
            if (strLaenge.Length == 0) {
                return false;
            }
            try {
                int i = int.Parse(strLaenge);
                if (i >= 0) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
    }
}
