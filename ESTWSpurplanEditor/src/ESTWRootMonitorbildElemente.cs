namespace ESTWSpurplanEditor {
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildGleis : IValidate, IConnectionPoints {

        private string xField;

        private string yField;

        private string winkelField;

        private ConnectionsPointsType connectionPoint1Field;

        private ConnectionsPointsType connectionPoint2Field;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        public ConnectionsPointsType ConnectionPoint1 {
            get { return this.connectionPoint1Field; }
            set { this.connectionPoint1Field = value; }
        }

        public ConnectionsPointsType ConnectionPoint2 {
            get { return this.connectionPoint2Field; }
            set { this.connectionPoint2Field = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindGleisGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }

        public int GetConnectionPointsCount() {
            return 2;
        }

        [XmlIgnore]
        public IConnectionPointsType this[int iIndex] {
            get {
                if ((iIndex < 0) || (iIndex > 1)) {
                    throw new IndexOutOfRangeException("iIndex must be 0 to 1");
                }
                if (iIndex == 0) return ConnectionPoint1;
                return ConnectionPoint2;
            }
            set {
                if ((iIndex < 0) || (iIndex > 1)) {
                    throw new IndexOutOfRangeException("iIndex must be 0 to 1");
                }
                if (iIndex == 0) ConnectionPoint1 = value as ConnectionsPointsType;
                else ConnectionPoint2 = value as ConnectionsPointsType;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildWeichenelement : IValidate, IConnectionPoints {

        private string xField;

        private string yField;

        private string winkelField;

        private ESTWRootPrellbockgruppeEinbaurichtung weichendarstellungField;

        private ConnectionsPointsType connectionPoint1Field;

        private ConnectionsPointsType connectionPoint2Field;

        private ConnectionsPointsType connectionPoint3Field;

        private ConnectionsPointsType connectionPoint4Field;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        public ESTWRootPrellbockgruppeEinbaurichtung Weichendarstellung {
            get { return this.weichendarstellungField; }
            set { this.weichendarstellungField = value; }
        }

        public ConnectionsPointsType ConnectionPoint1 {
            get { return this.connectionPoint1Field; }
            set { this.connectionPoint1Field = value; }
        }

        public ConnectionsPointsType ConnectionPoint2 {
            get { return this.connectionPoint2Field; }
            set { this.connectionPoint2Field = value; }
        }

        public ConnectionsPointsType ConnectionPoint3 {
            get { return this.connectionPoint3Field; }
            set { this.connectionPoint3Field = value; }
        }

        public ConnectionsPointsType ConnectionPoint4 {
            get { return this.connectionPoint4Field; }
            set { this.connectionPoint4Field = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindWeiche(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }

        public int GetConnectionPointsCount() {
            return 4;
        }

        [XmlIgnore]
        public IConnectionPointsType this[int iIndex] {
            get {
                if ((iIndex < 0) || (iIndex > 3)) {
                    throw new IndexOutOfRangeException("iIndex must be 0 to 3");
                }
                if (iIndex == 0) return ConnectionPoint1;
                if (iIndex == 1) return ConnectionPoint2;
                if (iIndex == 2) return ConnectionPoint3;
                return ConnectionPoint4;
            }
            set {
                if ((iIndex < 0) || (iIndex > 3)) {
                    throw new IndexOutOfRangeException("iIndex must be 0 to 3");
                }
                if (iIndex == 0) ConnectionPoint1 = value as ConnectionsPointsType;
                else if (iIndex == 1) ConnectionPoint2 = value as ConnectionsPointsType;
                else if (iIndex == 2) ConnectionPoint3 = value as ConnectionsPointsType;
                else ConnectionPoint4 = value as ConnectionsPointsType;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildSignal : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private ESTWRootPrellbockgruppeEinbaurichtung signaldarstellungField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        public ESTWRootPrellbockgruppeEinbaurichtung Signaldarstellung {
            get { return this.signaldarstellungField; }
            set { this.signaldarstellungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindSignal(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildRgStartOhneSignal : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private ESTWRootPrellbockgruppeEinbaurichtung darstellungField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        public ESTWRootPrellbockgruppeEinbaurichtung Darstellung {
            get { return this.darstellungField; }
            set { this.darstellungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildZugStartOhneSignal : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private ESTWRootPrellbockgruppeEinbaurichtung darstellungField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        public ESTWRootPrellbockgruppeEinbaurichtung Darstellung {
            get { return this.darstellungField; }
            set { this.darstellungField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildFahrstrassenelement : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildStreckengruppenelement : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindStreckenGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildErlaubnisfeldelemente : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindErlaubnisGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildFUEMElement : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ESTWRootMonitorbildZFMElement : IValidate {

        private string xField;

        private string yField;

        private string winkelField;

        private string refField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string X {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Y {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Winkel {
            get { return this.winkelField; }
            set { this.winkelField = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Ref {
            get { return this.refField; }
            set { this.refField = value; }
        }

        public bool IsValid(object enclosingObject) {
            if (IsValidWinkel(Winkel) == false) return false;
            if (IsValidKoordinate(X) == false) return false;
            if (IsValidKoordinate(Y) == false) return false;
            if (string.IsNullOrEmpty(Ref)) return false;
            if (Form1.m_estwRoot.FindFahrstrGruppe(Ref) < 0) return false;
            return true;
        }

        private static bool IsValidKoordinate(string k) {
            int i;
            return k != null && int.TryParse(k, out i);
        }

        private static bool IsValidWinkel(string strWinkel) {
            int i;
            return strWinkel != null && int.TryParse(strWinkel, out i) && i >= 0 && i <= 360;
        }
    }
}
