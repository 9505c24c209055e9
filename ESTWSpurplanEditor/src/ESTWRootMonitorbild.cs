using System;

namespace ESTWSpurplanEditor
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ESTWRootMonitorbild : IMonitorbild,IValidate,IUniqueName,IUniqueStellbefehl
    {
        private ESTWRootMonitorbildGleis[] gleisgruppenField;

        private ESTWRootMonitorbildWeichenelement[] weichengruppenField;

        private ESTWRootMonitorbildSignal[] signalgruppenField;

        private ESTWRootMonitorbildRgStartOhneSignal[] rangierstrStartOhneSignalField;

        private ESTWRootMonitorbildZugStartOhneSignal[] zugstrStartOhneSignalField;

        private ESTWRootMonitorbildFahrstrassenelement[] fahrstrassengruppenField;

        private ESTWRootMonitorbildStreckengruppenelement[] streckengruppenField;

        private ESTWRootMonitorbildErlaubnisfeldelemente[] erlaubnisgruppenField;

        private ESTWRootMonitorbildFUEMElement[] fUEMField;

        private ESTWRootMonitorbildZFMElement[] zFMField;

        private ESTWRootMonitorbildBahnuebergang[] bahnuebergangsgruppenField;

        private ESTWRootMonitorbildRelaisblockgruppenelement[] relaisBlockgruppenField;

        private ESTWRootMonitorbildPrellbock[] prellbockgruppenField;

        private ESTWRootMonitorbildText[] texteField;

        private ESTWRootMonitorbildBahnsteig[] bahnsteigeField;

        private ESTWRootMonitorbildUeberfuehrung[] ueberfuehrungenField;

        private ESTWRootMonitorbildZNMerkschild[] zNMerkschildfelderField;

        private ESTWRootMonitorbildLupenbereichslinie[] lupenbereichslinienField;

        private ESTWRootMonitorbildBilddatei[] bildeinblendungenField;

        private ESTWRootMonitorbildSchaltmittelelement[] schaltmittelgruppenField;

        private string nameField;

        private string stellbefehlField;

        private string idField;

        private string widthField;

        private string heightField;

        private string eSTW1Field;

        private string eSTW2Field;

        private string eSTW3Field;

        private string eSTW4Field;

        private string eSTW5Field;

        private string eSTW6Field;

        private string eSTW7Field;

        private string eSTW8Field;

        private string eSTW9Field;

        private string eSTW10Field;

        private string eSTW11Field;

        private string eSTW12Field;

        private string eSTW13Field;

        private string eSTW14Field;

        private string eSTW15Field;

        private string eSTW16Field;

        private string eSTW17Field;

        private string eSTW18Field;

        private string eSTW19Field;

        private string eSTW20Field;

        private string eSTW21Field;

        private string eSTW22Field;

        private string eSTW23Field;

        private string eSTW24Field;

        private string eSTW25Field;

        private string eSTW26Field;

        private string eSTW27Field;

        private string eSTW28Field;

        private string eSTW29Field;

        private string eSTW30Field;

        private string eSTW31Field;

        private string eSTW32Field;

        private string eSTW33Field;

        private string eSTW34Field;

        private string eSTW35Field;

        private string eSTW36Field;

        private string eSTW37Field;

        private string eSTW38Field;

        private string eSTW39Field;

        private string eSTW40Field;

        private string eSTW41Field;

        private string eSTW42Field;

        private string eSTW43Field;

        private string eSTW44Field;

        private string eSTW45Field;

        private string eSTW46Field;

        private string eSTW47Field;

        private string eSTW48Field;

        private string eSTW49Field;

        private string eSTW50Field;

        [System.Xml.Serialization.XmlArrayItemAttribute("Gleis", IsNullable = false)]
        public ESTWRootMonitorbildGleis[] Gleisgruppen
        {
            get
            {
                return this.gleisgruppenField;
            }
            set
            {
                this.gleisgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Weichenelement", IsNullable = false)]
        public ESTWRootMonitorbildWeichenelement[] Weichengruppen
        {
            get
            {
                return this.weichengruppenField;
            }
            set
            {
                this.weichengruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Signal", IsNullable = false)]
        public ESTWRootMonitorbildSignal[] Signalgruppen
        {
            get
            {
                return this.signalgruppenField;
            }
            set
            {
                this.signalgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("RgStartOhneSignal", IsNullable = false)]
        public ESTWRootMonitorbildRgStartOhneSignal[] RangierstrStartOhneSignal
        {
            get
            {
                return this.rangierstrStartOhneSignalField;
            }
            set
            {
                this.rangierstrStartOhneSignalField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ZugStartOhneSignal", IsNullable = false)]
        public ESTWRootMonitorbildZugStartOhneSignal[] ZugstrStartOhneSignal
        {
            get
            {
                return this.zugstrStartOhneSignalField;
            }
            set
            {
                this.zugstrStartOhneSignalField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Fahrstrassenelement", IsNullable = false)]
        public ESTWRootMonitorbildFahrstrassenelement[] Fahrstrassengruppen
        {
            get
            {
                return this.fahrstrassengruppenField;
            }
            set
            {
                this.fahrstrassengruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Streckengruppenelement", IsNullable = false)]
        public ESTWRootMonitorbildStreckengruppenelement[] Streckengruppen
        {
            get
            {
                return this.streckengruppenField;
            }
            set
            {
                this.streckengruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Erlaubnisfeldelemente", IsNullable = false)]
        public ESTWRootMonitorbildErlaubnisfeldelemente[] Erlaubnisgruppen
        {
            get
            {
                return this.erlaubnisgruppenField;
            }
            set
            {
                this.erlaubnisgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("FUEMElement", IsNullable = false)]
        public ESTWRootMonitorbildFUEMElement[] FUEM
        {
            get
            {
                return this.fUEMField;
            }
            set
            {
                this.fUEMField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ZFMElement", IsNullable = false)]
        public ESTWRootMonitorbildZFMElement[] ZFM
        {
            get
            {
                return this.zFMField;
            }
            set
            {
                this.zFMField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Bahnuebergang", IsNullable = false)]
        public ESTWRootMonitorbildBahnuebergang[] Bahnuebergangsgruppen
        {
            get
            {
                return this.bahnuebergangsgruppenField;
            }
            set
            {
                this.bahnuebergangsgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Relaisblockgruppenelement", IsNullable = false)]
        public ESTWRootMonitorbildRelaisblockgruppenelement[] RelaisBlockgruppen
        {
            get
            {
                return this.relaisBlockgruppenField;
            }
            set
            {
                this.relaisBlockgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Prellbock", IsNullable = false)]
        public ESTWRootMonitorbildPrellbock[] Prellbockgruppen
        {
            get
            {
                return this.prellbockgruppenField;
            }
            set
            {
                this.prellbockgruppenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Text", IsNullable = false)]
        public ESTWRootMonitorbildText[] Texte
        {
            get
            {
                return this.texteField;
            }
            set
            {
                this.texteField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Bahnsteig", IsNullable = false)]
        public ESTWRootMonitorbildBahnsteig[] Bahnsteige
        {
            get
            {
                return this.bahnsteigeField;
            }
            set
            {
                this.bahnsteigeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Ueberfuehrung", IsNullable = false)]
        public ESTWRootMonitorbildUeberfuehrung[] Ueberfuehrungen
        {
            get
            {
                return this.ueberfuehrungenField;
            }
            set
            {
                this.ueberfuehrungenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ZNMerkschild", IsNullable = false)]
        public ESTWRootMonitorbildZNMerkschild[] ZNMerkschildfelder
        {
            get
            {
                return this.zNMerkschildfelderField;
            }
            set
            {
                this.zNMerkschildfelderField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Lupenbereichslinie", IsNullable = false)]
        public ESTWRootMonitorbildLupenbereichslinie[] Lupenbereichslinien
        {
            get
            {
                return this.lupenbereichslinienField;
            }
            set
            {
                this.lupenbereichslinienField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Bilddatei", IsNullable = false)]
        public ESTWRootMonitorbildBilddatei[] Bildeinblendungen
        {
            get
            {
                return this.bildeinblendungenField;
            }
            set
            {
                this.bildeinblendungenField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Schaltmittelelement", IsNullable = false)]
        public ESTWRootMonitorbildSchaltmittelelement[] Schaltmittelgruppen
        {
            get
            {
                return this.schaltmittelgruppenField;
            }
            set
            {
                this.schaltmittelgruppenField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW1
        {
            get
            {
                return this.eSTW1Field;
            }
            set
            {
                this.eSTW1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW2
        {
            get
            {
                return this.eSTW2Field;
            }
            set
            {
                this.eSTW2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW3
        {
            get
            {
                return this.eSTW3Field;
            }
            set
            {
                this.eSTW3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW4
        {
            get
            {
                return this.eSTW4Field;
            }
            set
            {
                this.eSTW4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW5
        {
            get
            {
                return this.eSTW5Field;
            }
            set
            {
                this.eSTW5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW6
        {
            get
            {
                return this.eSTW6Field;
            }
            set
            {
                this.eSTW6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW7
        {
            get
            {
                return this.eSTW7Field;
            }
            set
            {
                this.eSTW7Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW8
        {
            get
            {
                return this.eSTW8Field;
            }
            set
            {
                this.eSTW8Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW9
        {
            get
            {
                return this.eSTW9Field;
            }
            set
            {
                this.eSTW9Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW10
        {
            get
            {
                return this.eSTW10Field;
            }
            set
            {
                this.eSTW10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW11
        {
            get
            {
                return this.eSTW11Field;
            }
            set
            {
                this.eSTW11Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW12
        {
            get
            {
                return this.eSTW12Field;
            }
            set
            {
                this.eSTW12Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW13
        {
            get
            {
                return this.eSTW13Field;
            }
            set
            {
                this.eSTW13Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW14
        {
            get
            {
                return this.eSTW14Field;
            }
            set
            {
                this.eSTW14Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW15
        {
            get
            {
                return this.eSTW15Field;
            }
            set
            {
                this.eSTW15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW16
        {
            get
            {
                return this.eSTW16Field;
            }
            set
            {
                this.eSTW16Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW17
        {
            get
            {
                return this.eSTW17Field;
            }
            set
            {
                this.eSTW17Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW18
        {
            get
            {
                return this.eSTW18Field;
            }
            set
            {
                this.eSTW18Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW19
        {
            get
            {
                return this.eSTW19Field;
            }
            set
            {
                this.eSTW19Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW20
        {
            get
            {
                return this.eSTW20Field;
            }
            set
            {
                this.eSTW20Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW21
        {
            get
            {
                return this.eSTW21Field;
            }
            set
            {
                this.eSTW21Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW22
        {
            get
            {
                return this.eSTW22Field;
            }
            set
            {
                this.eSTW22Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW23
        {
            get
            {
                return this.eSTW23Field;
            }
            set
            {
                this.eSTW23Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW24
        {
            get
            {
                return this.eSTW24Field;
            }
            set
            {
                this.eSTW24Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW25
        {
            get
            {
                return this.eSTW25Field;
            }
            set
            {
                this.eSTW25Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW26
        {
            get
            {
                return this.eSTW26Field;
            }
            set
            {
                this.eSTW26Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW27
        {
            get
            {
                return this.eSTW27Field;
            }
            set
            {
                this.eSTW27Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW28
        {
            get
            {
                return this.eSTW28Field;
            }
            set
            {
                this.eSTW28Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW29
        {
            get
            {
                return this.eSTW29Field;
            }
            set
            {
                this.eSTW29Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW30
        {
            get
            {
                return this.eSTW30Field;
            }
            set
            {
                this.eSTW30Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW31
        {
            get
            {
                return this.eSTW31Field;
            }
            set
            {
                this.eSTW31Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW32
        {
            get
            {
                return this.eSTW32Field;
            }
            set
            {
                this.eSTW32Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW33
        {
            get
            {
                return this.eSTW33Field;
            }
            set
            {
                this.eSTW33Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW34
        {
            get
            {
                return this.eSTW34Field;
            }
            set
            {
                this.eSTW34Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW35
        {
            get
            {
                return this.eSTW35Field;
            }
            set
            {
                this.eSTW35Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW36
        {
            get
            {
                return this.eSTW36Field;
            }
            set
            {
                this.eSTW36Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW37
        {
            get
            {
                return this.eSTW37Field;
            }
            set
            {
                this.eSTW37Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW38
        {
            get
            {
                return this.eSTW38Field;
            }
            set
            {
                this.eSTW38Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW39
        {
            get
            {
                return this.eSTW39Field;
            }
            set
            {
                this.eSTW39Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW40
        {
            get
            {
                return this.eSTW40Field;
            }
            set
            {
                this.eSTW40Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW41
        {
            get
            {
                return this.eSTW41Field;
            }
            set
            {
                this.eSTW41Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW42
        {
            get
            {
                return this.eSTW42Field;
            }
            set
            {
                this.eSTW42Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW43
        {
            get
            {
                return this.eSTW43Field;
            }
            set
            {
                this.eSTW43Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW44
        {
            get
            {
                return this.eSTW44Field;
            }
            set
            {
                this.eSTW44Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW45
        {
            get
            {
                return this.eSTW45Field;
            }
            set
            {
                this.eSTW45Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW46
        {
            get
            {
                return this.eSTW46Field;
            }
            set
            {
                this.eSTW46Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW47
        {
            get
            {
                return this.eSTW47Field;
            }
            set
            {
                this.eSTW47Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW48
        {
            get
            {
                return this.eSTW48Field;
            }
            set
            {
                this.eSTW48Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW49
        {
            get
            {
                return this.eSTW49Field;
            }
            set
            {
                this.eSTW49Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ESTW50
        {
            get
            {
                return this.eSTW50Field;
            }
            set
            {
                this.eSTW50Field = value;
            }
        }

        public bool IsValid(object enclosingObject)
        {
            if (Stellbefehl == null)
                return false;
            if (Stellbefehl.Length == 0)
                return false;
            if (Stellbefehl != Stellbefehl.ToUpper())
                return false;
            if (IsUniqueStellbefehl(Stellbefehl) == false)
                return false;

            if (ID == null)
                return false;
            if (ID.Length == 0)
                return false;
            if (IsUniqueId() == false)
                return false;

            if(string.IsNullOrEmpty(ESTW1) && string.IsNullOrEmpty(ESTW2) &&
                string.IsNullOrEmpty(ESTW3) && string.IsNullOrEmpty(ESTW4) &&
                string.IsNullOrEmpty(ESTW5) && string.IsNullOrEmpty(ESTW6) &&
                string.IsNullOrEmpty(ESTW7) && string.IsNullOrEmpty(ESTW8) &&
                string.IsNullOrEmpty(ESTW9) && string.IsNullOrEmpty(ESTW10) &&
                string.IsNullOrEmpty(ESTW11) && string.IsNullOrEmpty(ESTW12) &&
                string.IsNullOrEmpty(ESTW13) && string.IsNullOrEmpty(ESTW14) &&
                string.IsNullOrEmpty(ESTW15) && string.IsNullOrEmpty(ESTW16) &&
                string.IsNullOrEmpty(ESTW17) && string.IsNullOrEmpty(ESTW18) &&
                string.IsNullOrEmpty(ESTW19) && string.IsNullOrEmpty(ESTW20) &&
                string.IsNullOrEmpty(ESTW21) && string.IsNullOrEmpty(ESTW22) &&
                string.IsNullOrEmpty(ESTW23) && string.IsNullOrEmpty(ESTW24) &&
                string.IsNullOrEmpty(ESTW25) && string.IsNullOrEmpty(ESTW26) &&
                string.IsNullOrEmpty(ESTW27) && string.IsNullOrEmpty(ESTW28) &&
                string.IsNullOrEmpty(ESTW29) && string.IsNullOrEmpty(ESTW30) &&
                string.IsNullOrEmpty(ESTW31) && string.IsNullOrEmpty(ESTW32) &&
                string.IsNullOrEmpty(ESTW33) && string.IsNullOrEmpty(ESTW34) &&
                string.IsNullOrEmpty(ESTW35) && string.IsNullOrEmpty(ESTW36) &&
                string.IsNullOrEmpty(ESTW37) && string.IsNullOrEmpty(ESTW38) &&
                string.IsNullOrEmpty(ESTW39) && string.IsNullOrEmpty(ESTW40) &&
                string.IsNullOrEmpty(ESTW41) && string.IsNullOrEmpty(ESTW42) &&
                string.IsNullOrEmpty(ESTW43) && string.IsNullOrEmpty(ESTW44) &&
                string.IsNullOrEmpty(ESTW45) && string.IsNullOrEmpty(ESTW46) &&
                string.IsNullOrEmpty(ESTW47) && string.IsNullOrEmpty(ESTW48) &&
                string.IsNullOrEmpty(ESTW49) && string.IsNullOrEmpty(ESTW50))
                return false;

            if (Name == null)
                return false;
            if (Name.Length == 0)
                return false;
            if(IsUniqueName(Name)==false)
                return false;

            return true;
        }

        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        public bool IsUniqueId()
        {
            int itempUnique = 0;
            for(int i =0;i<Form1.m_estwRoot.AllMonitorbilder.Length;i++)
            {
                if (Form1.m_estwRoot.AllMonitorbilder[i].ID == ID)
                    itempUnique++;
            }
            if (itempUnique > 1)
                return false;
            else
                return true;
        }

        public ESTWRootMonitorbildBilddatei AddMonitorbildBildeinblendung(string strId, int ixPos, int iyPos, string strName, string strPathFileName)
        {
            if (Bildeinblendungen == null)
                Bildeinblendungen = new ESTWRootMonitorbildBilddatei[0];
            int ilen = Bildeinblendungen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Bildeinblendungen[i].Ref == strId)
                    return Bildeinblendungen[i];
            }
            ESTWRootMonitorbildBilddatei[] newBildeinblendungen = new ESTWRootMonitorbildBilddatei[Bildeinblendungen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newBildeinblendungen[i] = Bildeinblendungen[i];
            }
            ESTWRootMonitorbildBilddatei newBilddatei = new ESTWRootMonitorbildBilddatei()
            {
                Ref = strId,
                Text = strName,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Dateiname = strPathFileName
            };
            newBildeinblendungen[newBildeinblendungen.Length - 1] = newBilddatei;
            this.Bildeinblendungen = newBildeinblendungen;

            return newBilddatei;
        }

        public ESTWRootMonitorbildBahnsteig AddMonitorbildBahnsteig(string strId, int ixPos, int iyPos, int iWinkel,
            string strName, int iFeldanzahl, int darstellung)
        {
            if (Bahnsteige == null)
                Bahnsteige = new ESTWRootMonitorbildBahnsteig[0];
            int ilen = Bahnsteige.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Bahnsteige[i].Ref == strId)
                    return Bahnsteige[i];
            }
            ESTWRootMonitorbildBahnsteig[] newBahnsteige = new ESTWRootMonitorbildBahnsteig[Bahnsteige.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newBahnsteige[i] = Bahnsteige[i];
            }
            ESTWRootMonitorbildBahnsteig newBahnsteig = new ESTWRootMonitorbildBahnsteig()
            {
                Ref = strId,
                Text = strName,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Feldanzahl = iFeldanzahl.ToString(),
                Bahnsteigdarstellung = darstellung.ToString()
            };
            newBahnsteige[newBahnsteige.Length - 1] = newBahnsteig;
            this.Bahnsteige = newBahnsteige;

            return newBahnsteig;
        }

        public ESTWRootMonitorbildText AddMonitorbildText(string strId, int ixPos, int iyPos, int iWinkel,
            string strName, ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor textcolor)
        {
            if (Texte == null)
                Texte = new ESTWRootMonitorbildText[0];
            int ilen = Texte.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Texte[i].Ref == strId)
                    return Texte[i];
            }
            ESTWRootMonitorbildText[] newTexte = new ESTWRootMonitorbildText[Texte.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newTexte[i] = Texte[i];
            }
            ESTWRootMonitorbildText newText = new ESTWRootMonitorbildText()
            {
                Ref = strId,
                Text = strName,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Farbe = textcolor.ArgBvalue.ToString()
            };
            newTexte[newTexte.Length - 1] = newText;
            this.Texte = newTexte;

            return newText;
        }

        public ESTWRootMonitorbildWeichenelement AddMonitorbildWeichengruppe(string strId, int ixPos, int iyPos, int iWinkel, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            if (Weichengruppen == null)
                Weichengruppen = new ESTWRootMonitorbildWeichenelement[0];
            int ilen = Weichengruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Weichengruppen[i].Ref == strId)
                    return Weichengruppen[i];
            }
            ESTWRootMonitorbildWeichenelement[] newWeichenelement = new ESTWRootMonitorbildWeichenelement[Weichengruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newWeichenelement[i] = Weichengruppen[i];
            }
            ESTWRootMonitorbildWeichenelement newWeiche = new ESTWRootMonitorbildWeichenelement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Weichendarstellung = einbaurichtung,
                ConnectionPoint1 = new ConnectionsPointsType(),
                ConnectionPoint2 = new ConnectionsPointsType(),
                ConnectionPoint3 = new ConnectionsPointsType(),
                ConnectionPoint4 = new ConnectionsPointsType()
            };
            newWeichenelement[newWeichenelement.Length - 1] = newWeiche;
            this.Weichengruppen = newWeichenelement;

            return newWeiche;
        }

        public ESTWRootMonitorbildRgStartOhneSignal AddMonitorbildRgStartOhneSignal(string strId, int ixPos, int iyPos, int iWinkel, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            if (RangierstrStartOhneSignal == null)
                RangierstrStartOhneSignal = new ESTWRootMonitorbildRgStartOhneSignal[0];
            int ilen = RangierstrStartOhneSignal.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (RangierstrStartOhneSignal[i].Ref == strId)
                    return RangierstrStartOhneSignal[i];
            }
            ESTWRootMonitorbildRgStartOhneSignal[] newRangierstrelement = new ESTWRootMonitorbildRgStartOhneSignal[RangierstrStartOhneSignal.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newRangierstrelement[i] = RangierstrStartOhneSignal[i];
            }
            ESTWRootMonitorbildRgStartOhneSignal newRangierstr = new ESTWRootMonitorbildRgStartOhneSignal()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Darstellung = einbaurichtung
            };
            newRangierstrelement[newRangierstrelement.Length - 1] = newRangierstr;
            this.RangierstrStartOhneSignal = newRangierstrelement;

            return newRangierstr;
        }

        public ESTWRootMonitorbildZugStartOhneSignal AddMonitorbildZugStartOhneSignal(string strId, int ixPos, int iyPos, int iWinkel, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            if (ZugstrStartOhneSignal == null)
                ZugstrStartOhneSignal = new ESTWRootMonitorbildZugStartOhneSignal[0];
            int ilen = ZugstrStartOhneSignal.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (ZugstrStartOhneSignal[i].Ref == strId)
                    return ZugstrStartOhneSignal[i];
            }
            ESTWRootMonitorbildZugStartOhneSignal[] newZugstrelement = new ESTWRootMonitorbildZugStartOhneSignal[ZugstrStartOhneSignal.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newZugstrelement[i] = ZugstrStartOhneSignal[i];
            }
            ESTWRootMonitorbildZugStartOhneSignal newZugstr = new ESTWRootMonitorbildZugStartOhneSignal()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Darstellung = einbaurichtung
            };
            newZugstrelement[newZugstrelement.Length - 1] = newZugstr;
            this.ZugstrStartOhneSignal = newZugstrelement;

            return newZugstr;
        }

        public ESTWRootMonitorbildSignal AddMonitorbildSignalgruppe(string strId, int ixPos, int iyPos, int iWinkel, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            if (Signalgruppen == null)
                Signalgruppen = new ESTWRootMonitorbildSignal[0];
            int ilen = Signalgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Signalgruppen[i].Ref == strId)
                    return Signalgruppen[i];
            }
            ESTWRootMonitorbildSignal[] newSignalelement = new ESTWRootMonitorbildSignal[Signalgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newSignalelement[i] = Signalgruppen[i];
            }
            ESTWRootMonitorbildSignal newSignal = new ESTWRootMonitorbildSignal()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Signaldarstellung = einbaurichtung
            };
            newSignalelement[newSignalelement.Length - 1] = newSignal;
            this.Signalgruppen = newSignalelement;

            return newSignal;
        }

        public ESTWRootMonitorbildZNMerkschild AddMonitorbildZnGruppe(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (ZNMerkschildfelder == null)
                ZNMerkschildfelder = new ESTWRootMonitorbildZNMerkschild[0];
            int ilen = ZNMerkschildfelder.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (ZNMerkschildfelder[i].Ref == strId)
                    return ZNMerkschildfelder[i];
            }
            ESTWRootMonitorbildZNMerkschild[] newMerkschildelement = new ESTWRootMonitorbildZNMerkschild[ZNMerkschildfelder.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newMerkschildelement[i] = ZNMerkschildfelder[i];
            }
            ESTWRootMonitorbildZNMerkschild newZnGrp = new ESTWRootMonitorbildZNMerkschild()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString()
            };
            newMerkschildelement[newMerkschildelement.Length - 1] = newZnGrp;
            this.ZNMerkschildfelder = newMerkschildelement;

            return newZnGrp;
        }

        public ESTWRootMonitorbildPrellbock AddMonitorbildPrellbock(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Prellbockgruppen == null)
                Prellbockgruppen = new ESTWRootMonitorbildPrellbock[0];
            int ilen = Prellbockgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Prellbockgruppen[i].Ref == strId)
                    return Prellbockgruppen[i];
            }
            ESTWRootMonitorbildPrellbock[] newPrellbockelement = new ESTWRootMonitorbildPrellbock[Prellbockgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newPrellbockelement[i] = Prellbockgruppen[i];
            }
            ESTWRootMonitorbildPrellbock newPrellbock = new ESTWRootMonitorbildPrellbock()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString()
            };
            newPrellbockelement[newPrellbockelement.Length - 1] = newPrellbock;
            this.Prellbockgruppen = newPrellbockelement;

            return newPrellbock;
        }

        public ESTWRootMonitorbildSchaltmittelelement AddMonitorbildSchaltmittel(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Schaltmittelgruppen == null)
                Schaltmittelgruppen = new ESTWRootMonitorbildSchaltmittelelement[0];
            int ilen = Schaltmittelgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Schaltmittelgruppen[i].Ref == strId)
                    return Schaltmittelgruppen[i];
            }
            ESTWRootMonitorbildSchaltmittelelement[] newSchaltmittelelement = new ESTWRootMonitorbildSchaltmittelelement[Schaltmittelgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newSchaltmittelelement[i] = Schaltmittelgruppen[i];
            }
            ESTWRootMonitorbildSchaltmittelelement newSchaltmittel = new ESTWRootMonitorbildSchaltmittelelement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newSchaltmittelelement[newSchaltmittelelement.Length - 1] = newSchaltmittel;
            this.Schaltmittelgruppen = newSchaltmittelelement;

            return newSchaltmittel;
        }

        public ESTWRootMonitorbildBahnuebergang AddMonitorbildBahnuebergangsgruppe(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Bahnuebergangsgruppen == null)
                Bahnuebergangsgruppen = new ESTWRootMonitorbildBahnuebergang[0];
            int ilen = Bahnuebergangsgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Bahnuebergangsgruppen[i].Ref == strId)
                    return Bahnuebergangsgruppen[i];
            }
            ESTWRootMonitorbildBahnuebergang[] newBahnuebergangselement = new ESTWRootMonitorbildBahnuebergang[Bahnuebergangsgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newBahnuebergangselement[i] = Bahnuebergangsgruppen[i];
            }
            ESTWRootMonitorbildBahnuebergang newBahnuebergang = new ESTWRootMonitorbildBahnuebergang()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel = iWinkel.ToString(),
                Buegruppendarstellung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2,
                ConnectionPoint1 = new ConnectionsPointsType(),
                ConnectionPoint2 = new ConnectionsPointsType(),
                ConnectionPoint3 = new ConnectionsPointsType(),
                ConnectionPoint4 = new ConnectionsPointsType()
            };
            newBahnuebergangselement[newBahnuebergangselement.Length - 1] = newBahnuebergang;
            this.Bahnuebergangsgruppen = newBahnuebergangselement;

            return newBahnuebergang;
        }

        public ESTWRootMonitorbildErlaubnisfeldelemente AddMonitorbildErlaubnisgruppe(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Erlaubnisgruppen == null)
                Erlaubnisgruppen = new ESTWRootMonitorbildErlaubnisfeldelemente[0];
            int ilen = Erlaubnisgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Erlaubnisgruppen[i].Ref == strId)
                    return Erlaubnisgruppen[i];
            }
            ESTWRootMonitorbildErlaubnisfeldelemente[] newErlaubnisfeldelement = new ESTWRootMonitorbildErlaubnisfeldelemente[Erlaubnisgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newErlaubnisfeldelement[i] = Erlaubnisgruppen[i];
            }
            ESTWRootMonitorbildErlaubnisfeldelemente newErlfeld = new ESTWRootMonitorbildErlaubnisfeldelemente()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newErlaubnisfeldelement[newErlaubnisfeldelement.Length - 1] = newErlfeld;
            this.Erlaubnisgruppen = newErlaubnisfeldelement;

            return newErlfeld;
        }

        public ESTWRootMonitorbildRelaisblockgruppenelement AddMonitorbildRelaisblockgruppe(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (RelaisBlockgruppen == null)
                RelaisBlockgruppen = new ESTWRootMonitorbildRelaisblockgruppenelement[0];
            int ilen = RelaisBlockgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (RelaisBlockgruppen[i].Ref == strId)
                    return RelaisBlockgruppen[i];
            }
            ESTWRootMonitorbildRelaisblockgruppenelement[] newRelaisBlockgruppenelement = new ESTWRootMonitorbildRelaisblockgruppenelement[RelaisBlockgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newRelaisBlockgruppenelement[i] = RelaisBlockgruppen[i];
            }
            ESTWRootMonitorbildRelaisblockgruppenelement newRelaisBlockgruppe = new ESTWRootMonitorbildRelaisblockgruppenelement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newRelaisBlockgruppenelement[newRelaisBlockgruppenelement.Length - 1] = newRelaisBlockgruppe;
            this.RelaisBlockgruppen = newRelaisBlockgruppenelement;

            return newRelaisBlockgruppe;
        }

        public ESTWRootMonitorbildFahrstrassenelement AddMonitorbildFahrstrassenelement(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Fahrstrassengruppen == null)
                Fahrstrassengruppen = new ESTWRootMonitorbildFahrstrassenelement[0];
            int ilen = Fahrstrassengruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Fahrstrassengruppen[i].Ref == strId)
                    return Fahrstrassengruppen[i];
            }
            ESTWRootMonitorbildFahrstrassenelement[] newFahrstrassenelement = new ESTWRootMonitorbildFahrstrassenelement[Fahrstrassengruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newFahrstrassenelement[i] = Fahrstrassengruppen[i];
            }
            ESTWRootMonitorbildFahrstrassenelement newFstr = new ESTWRootMonitorbildFahrstrassenelement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newFahrstrassenelement[newFahrstrassenelement.Length - 1] = newFstr;
            this.Fahrstrassengruppen = newFahrstrassenelement;

            return newFstr;
        }

        public ESTWRootMonitorbildStreckengruppenelement AddMonitorbildStreckengruppenelement(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Streckengruppen == null)
                Streckengruppen = new ESTWRootMonitorbildStreckengruppenelement[0];
            int ilen = Streckengruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Streckengruppen[i].Ref == strId)
                    return Streckengruppen[i];
            }
            ESTWRootMonitorbildStreckengruppenelement[] newStreckengruppenelement = new ESTWRootMonitorbildStreckengruppenelement[Streckengruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newStreckengruppenelement[i] = Streckengruppen[i];
            }
            ESTWRootMonitorbildStreckengruppenelement newStreckegruppe = new ESTWRootMonitorbildStreckengruppenelement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newStreckengruppenelement[newStreckengruppenelement.Length - 1] = newStreckegruppe;
            this.Streckengruppen = newStreckengruppenelement;

            return newStreckegruppe;
        }

        public ESTWRootMonitorbildZFMElement AddMonitorbildZfm(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (ZFM == null)
                ZFM = new ESTWRootMonitorbildZFMElement[0];
            int ilen = ZFM.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (ZFM[i].Ref == strId)
                    return ZFM[i];
            }
            ESTWRootMonitorbildZFMElement[] newZFMElement = new ESTWRootMonitorbildZFMElement[ZFM.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newZFMElement[i] = ZFM[i];
            }
            ESTWRootMonitorbildZFMElement newZfmEle = new ESTWRootMonitorbildZFMElement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newZFMElement[newZFMElement.Length - 1] = newZfmEle;
            this.ZFM = newZFMElement;

            return newZfmEle;
        }

        public ESTWRootMonitorbildFUEMElement AddMonitorbildFuem(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (FUEM == null)
                FUEM = new ESTWRootMonitorbildFUEMElement[0];
            int ilen = FUEM.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (FUEM[i].Ref == strId)
                    return FUEM[i];
            }
            ESTWRootMonitorbildFUEMElement[] newFUEMElement = new ESTWRootMonitorbildFUEMElement[FUEM.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newFUEMElement[i] = FUEM[i];
            }
            ESTWRootMonitorbildFUEMElement newFUEM = new ESTWRootMonitorbildFUEMElement()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString()
            };
            newFUEMElement[newFUEMElement.Length - 1] = newFUEM;
            this.FUEM = newFUEMElement;

            return newFUEM;
        }

        public ESTWRootMonitorbildGleis AddMonitorbildGleisgruppe(string strId, int ixPos, int iyPos, int iWinkel)
        {
            if (Gleisgruppen == null)
                Gleisgruppen = new ESTWRootMonitorbildGleis[0];
            int ilen = Gleisgruppen.Length;
            for (int i = 0; i < ilen; i++)
            {
                if (Gleisgruppen[i].Ref == strId)
                    return Gleisgruppen[i];
            }
            ESTWRootMonitorbildGleis[] newGleisgruppenelement = new ESTWRootMonitorbildGleis[Gleisgruppen.Length + 1];
            for (int i = 0; i < ilen; i++)
            {
                newGleisgruppenelement[i] = Gleisgruppen[i];
            }
            ESTWRootMonitorbildGleis newGleis = new ESTWRootMonitorbildGleis()
            {
                Ref = strId,
                X = ixPos.ToString(),
                Y = iyPos.ToString(),
                Winkel= iWinkel.ToString(),
                ConnectionPoint1 = new ConnectionsPointsType(),
                ConnectionPoint2 = new ConnectionsPointsType()
            };
            newGleisgruppenelement[newGleisgruppenelement.Length - 1] = newGleis;
            this.Gleisgruppen = newGleisgruppenelement;

            return newGleis;
        }

        public void RemoveMonitorbildWeichengruppe(string strId)
        {
            if (Weichengruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildWeichenelement> newWeichengruppen = new System.Collections.Generic.List<ESTWRootMonitorbildWeichenelement>();
                int ilen = Weichengruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Weichengruppen[i].Ref != strId)
                        newWeichengruppen.Add(Weichengruppen[i]);
                }
                if (newWeichengruppen.Count > 0)
                    Weichengruppen = newWeichengruppen.ToArray();
                else
                    Weichengruppen = new ESTWRootMonitorbildWeichenelement[0];
            }
        }

        public void RemoveMonitorbildGleisgruppe(string strId)
        {
            if (Gleisgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildGleis> newGleisgruppen = new System.Collections.Generic.List<ESTWRootMonitorbildGleis>();
                int ilen = Gleisgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Gleisgruppen[i].Ref != strId)
                        newGleisgruppen.Add(Gleisgruppen[i]);
                }
                if (newGleisgruppen.Count > 0)
                    Gleisgruppen = newGleisgruppen.ToArray();
                else
                    Gleisgruppen = new ESTWRootMonitorbildGleis[0];
            }
        }

        public void RemoveMonitorbildBildeinblendung(string strId)
        {
            if (Bildeinblendungen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildBilddatei> newBildeinblendungen = new System.Collections.Generic.List<ESTWRootMonitorbildBilddatei>();
                int ilen = Bildeinblendungen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Bildeinblendungen[i].Ref != strId)
                        newBildeinblendungen.Add(Bildeinblendungen[i]);
                }
                if (newBildeinblendungen.Count > 0)
                    Bildeinblendungen = newBildeinblendungen.ToArray();
                else
                    Bildeinblendungen = new ESTWRootMonitorbildBilddatei[0];
            }
        }

        public void RemoveMonitorbildBahnsteig(string strId)
        {
            if (Bahnsteige != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildBahnsteig> newBahnsteige = new System.Collections.Generic.List<ESTWRootMonitorbildBahnsteig>();
                int ilen = Bahnsteige.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Bahnsteige[i].Ref != strId)
                        newBahnsteige.Add(Bahnsteige[i]);
                }
                if (newBahnsteige.Count > 0)
                    Bahnsteige = newBahnsteige.ToArray();
                else
                    Bahnsteige = new ESTWRootMonitorbildBahnsteig[0];
            }
        }

        public void RemoveMonitorbildText(string strId)
        {
            if (Texte != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildText> newTexte = new System.Collections.Generic.List<ESTWRootMonitorbildText>();
                int ilen = Texte.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Texte[i].Ref != strId)
                        newTexte.Add(Texte[i]);
                }
                if (newTexte.Count > 0)
                    Texte = newTexte.ToArray();
                else
                    Texte = new ESTWRootMonitorbildText[0];
            }
        }

        public void RemoveMonitorbildZnGrp(string strId)
        {
            if (ZNMerkschildfelder != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildZNMerkschild> newMerkschildelement = new System.Collections.Generic.List<ESTWRootMonitorbildZNMerkschild>();
                int ilen = ZNMerkschildfelder.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (ZNMerkschildfelder[i].Ref != strId)
                        newMerkschildelement.Add(ZNMerkschildfelder[i]);
                }
                if (newMerkschildelement.Count > 0)
                    ZNMerkschildfelder = newMerkschildelement.ToArray();
                else
                    ZNMerkschildfelder = new ESTWRootMonitorbildZNMerkschild[0];
            }
        }

        public void RemoveMonitorbildPrellbockgruppe(string strId)
        {
            if (Prellbockgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildPrellbock> newPrellbockelement = new System.Collections.Generic.List<ESTWRootMonitorbildPrellbock>();
                int ilen = Prellbockgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Prellbockgruppen[i].Ref != strId)
                        newPrellbockelement.Add(Prellbockgruppen[i]);
                }
                if (newPrellbockelement.Count > 0)
                    Prellbockgruppen = newPrellbockelement.ToArray();
                else
                    Prellbockgruppen = new ESTWRootMonitorbildPrellbock[0];
            }
        }

        public void RemoveMonitorbildFahrstrassengruppe(string strId)
        {
            if (Fahrstrassengruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildFahrstrassenelement> newFahrstrassenelement = new System.Collections.Generic.List<ESTWRootMonitorbildFahrstrassenelement>();
                int ilen = Fahrstrassengruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Fahrstrassengruppen[i].Ref != strId)
                        newFahrstrassenelement.Add(Fahrstrassengruppen[i]);
                }
                if (newFahrstrassenelement.Count > 0)
                    Fahrstrassengruppen = newFahrstrassenelement.ToArray();
                else
                    Fahrstrassengruppen = new ESTWRootMonitorbildFahrstrassenelement[0];
            }
            RemoveMonitorbildFuem(strId);
            RemoveMonitorbildZfm(strId);
        }

        public void RemoveMonitorbildSchaltmittelgruppe(string strId)
        {
            if (Schaltmittelgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildSchaltmittelelement> newSchaltmittelgruppenelement = new System.Collections.Generic.List<ESTWRootMonitorbildSchaltmittelelement>();
                int ilen = Schaltmittelgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Schaltmittelgruppen[i].Ref != strId)
                        newSchaltmittelgruppenelement.Add(Schaltmittelgruppen[i]);
                }
                if (newSchaltmittelgruppenelement.Count > 0)
                    Schaltmittelgruppen = newSchaltmittelgruppenelement.ToArray();
                else
                    Schaltmittelgruppen = new ESTWRootMonitorbildSchaltmittelelement[0];
            }
        }

        public void RemoveMonitorbildStreckengruppe(string strId)
        {
            if (Streckengruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildStreckengruppenelement> newStreckengruppenelement = new System.Collections.Generic.List<ESTWRootMonitorbildStreckengruppenelement>();
                int ilen = Streckengruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Streckengruppen[i].Ref != strId)
                        newStreckengruppenelement.Add(Streckengruppen[i]);
                }
                if (newStreckengruppenelement.Count > 0)
                    Streckengruppen = newStreckengruppenelement.ToArray();
                else
                    Streckengruppen = new ESTWRootMonitorbildStreckengruppenelement[0];
            }
            RemoveMonitorbildFuem(strId);
            RemoveMonitorbildZfm(strId);
        }

        public void RemoveMonitorbildSignalgruppe(string strId)
        {
            if (Signalgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildSignal> newSignalelement = new System.Collections.Generic.List<ESTWRootMonitorbildSignal>();
                int ilen = Signalgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Signalgruppen[i].Ref != strId)
                        newSignalelement.Add(Signalgruppen[i]);
                }
                if (newSignalelement.Count > 0)
                    Signalgruppen = newSignalelement.ToArray();
                else
                    Signalgruppen = new ESTWRootMonitorbildSignal[0];
            }
        }

        public void RemoveMonitorbildRangierstrgruppeOhneSignal(string strId)
        {
            if (RangierstrStartOhneSignal != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildRgStartOhneSignal> newRangierstrelement = new System.Collections.Generic.List<ESTWRootMonitorbildRgStartOhneSignal>();
                int ilen = RangierstrStartOhneSignal.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (RangierstrStartOhneSignal[i].Ref != strId)
                        newRangierstrelement.Add(RangierstrStartOhneSignal[i]);
                }
                if (newRangierstrelement.Count > 0)
                    RangierstrStartOhneSignal = newRangierstrelement.ToArray();
                else
                    RangierstrStartOhneSignal = new ESTWRootMonitorbildRgStartOhneSignal[0];
            }
        }

        public void RemoveMonitorbildZugstrgruppeOhneSignal(string strId)
        {
            if (ZugstrStartOhneSignal != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildZugStartOhneSignal> newZugstrelement = new System.Collections.Generic.List<ESTWRootMonitorbildZugStartOhneSignal>();
                int ilen = ZugstrStartOhneSignal.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (ZugstrStartOhneSignal[i].Ref != strId)
                        newZugstrelement.Add(ZugstrStartOhneSignal[i]);
                }
                if (newZugstrelement.Count > 0)
                    ZugstrStartOhneSignal = newZugstrelement.ToArray();
                else
                    ZugstrStartOhneSignal = new ESTWRootMonitorbildZugStartOhneSignal[0];
            }
        }

        public void RemoveMonitorbildFuem(string strId)
        {
            if (FUEM != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildFUEMElement> newFUEMElement = new System.Collections.Generic.List<ESTWRootMonitorbildFUEMElement>();
                int ilen = FUEM.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (FUEM[i].Ref != strId)
                        newFUEMElement.Add(FUEM[i]);
                }
                if (newFUEMElement.Count > 0)
                    FUEM = newFUEMElement.ToArray();
                else
                    FUEM = new ESTWRootMonitorbildFUEMElement[0];
            }
        }

        public void RemoveMonitorbildBahnuebergangsgruppe(string strId)
        {
            if (Bahnuebergangsgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildBahnuebergang> newBahnuebergangselement = new System.Collections.Generic.List<ESTWRootMonitorbildBahnuebergang>();
                int ilen = Bahnuebergangsgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Bahnuebergangsgruppen[i].Ref != strId)
                        newBahnuebergangselement.Add(Bahnuebergangsgruppen[i]);
                }
                if (newBahnuebergangselement.Count > 0)
                    Bahnuebergangsgruppen = newBahnuebergangselement.ToArray();
                else
                    Bahnuebergangsgruppen = new ESTWRootMonitorbildBahnuebergang[0];
            }
        }

        public void RemoveMonitorbildErlaubnisgruppe(string strId)
        {
            if (Erlaubnisgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildErlaubnisfeldelemente> newErlaubnisfeldelement = new System.Collections.Generic.List<ESTWRootMonitorbildErlaubnisfeldelemente>();
                int ilen = Erlaubnisgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (Erlaubnisgruppen[i].Ref != strId)
                        newErlaubnisfeldelement.Add(Erlaubnisgruppen[i]);
                }
                if (newErlaubnisfeldelement.Count > 0)
                    Erlaubnisgruppen = newErlaubnisfeldelement.ToArray();
                else
                    Erlaubnisgruppen = new ESTWRootMonitorbildErlaubnisfeldelemente[0];
            }
        }

        public void RemoveMonitorbildRelaisblockgruppe(string strId)
        {
            if (RelaisBlockgruppen != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildRelaisblockgruppenelement> newRelaisBlockgruppenelement = new System.Collections.Generic.List<ESTWRootMonitorbildRelaisblockgruppenelement>();
                int ilen = RelaisBlockgruppen.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (RelaisBlockgruppen[i].Ref != strId)
                        newRelaisBlockgruppenelement.Add(RelaisBlockgruppen[i]);
                }
                if (newRelaisBlockgruppenelement.Count > 0)
                    RelaisBlockgruppen = newRelaisBlockgruppenelement.ToArray();
                else
                    RelaisBlockgruppen = new ESTWRootMonitorbildRelaisblockgruppenelement[0];
            }
        }

        public void RemoveMonitorbildZfm(string strId)
        {
            if (ZFM != null)
            {
                System.Collections.Generic.List<ESTWRootMonitorbildZFMElement> newZFMElement = new System.Collections.Generic.List<ESTWRootMonitorbildZFMElement>();
                int ilen = ZFM.Length;
                for (int i = 0; i < ilen; i++)
                {
                    if (ZFM[i].Ref != strId)
                        newZFMElement.Add(ZFM[i]);
                }
                if (newZFMElement.Count > 0)
                    ZFM = newZFMElement.ToArray();
                else
                    ZFM = new ESTWRootMonitorbildZFMElement[0];
            }
        }
        public bool ContainsElements()
        {
            if (Bahnsteige != null && Bahnsteige.Length != 0)
                return true;
            else if (Bahnuebergangsgruppen != null && Bahnuebergangsgruppen.Length != 0)
                return true;
            else if (Bildeinblendungen != null && Bildeinblendungen.Length != 0)
                return true;
            else if (ZFM != null && ZFM.Length != 0)
                return true;
            else if (Gleisgruppen != null && Gleisgruppen.Length != 0)
                return true;
            else if (Lupenbereichslinien != null && Lupenbereichslinien.Length != 0)
                return true;
            else if (RelaisBlockgruppen != null && RelaisBlockgruppen.Length != 0)
                return true;
            else if (Signalgruppen != null && Signalgruppen.Length != 0)
                return true;
            else if (FUEM != null && FUEM.Length != 0)
                return true;
            else if (Texte != null && Texte.Length != 0)
                return true;
            else if (Ueberfuehrungen != null && Ueberfuehrungen.Length != 0)
                return true;
            else if (Weichengruppen != null && Weichengruppen.Length != 0)
                return true;
            else if (ZNMerkschildfelder != null && ZNMerkschildfelder.Length != 0)
                return true;

            return false;
        }

        public string CreateMonitorbildId(ESTWRoot.MonitorbildTyp bildtyp)
        {
            string idPrefix;
            if (bildtyp == ESTWRoot.MonitorbildTyp.Lupenbild)
                idPrefix = "LB";
            else
                idPrefix = "BB";
            string strBildId = idPrefix + "99";
            for (int i = 1; i <= 99; i++)
            {
                int itempUnique = 0;
                string itempBildId = idPrefix + i.ToString("00");
                for (int j = 0; j < Form1.m_estwRoot.AllMonitorbilder.Length; j++)
                {
                    if (Form1.m_estwRoot.AllMonitorbilder[j].ID == itempBildId)
                        itempUnique++;
                }
                if (itempUnique == 0)
                {
                    if(ID == null)
                        ID = itempBildId;
                    strBildId = itempBildId;
                    break;
                }
            }
            return strBildId;
        }
    }
}
