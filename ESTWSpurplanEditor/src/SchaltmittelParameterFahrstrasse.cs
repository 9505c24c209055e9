using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace ESTWSpurplanEditor
{
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SchaltmittelParameterFahrstrasse
    {
        private SchaltmittelParameterFahrstrasseAktivitaet aktivitaetField;
        private SchaltmittelParameterFahrstrasseGFM1 gFM1Field;
        private SchaltmittelParameterFahrstrasseGFM2 gFM2Field;

        public SchaltmittelParameterFahrstrasseAktivitaet Aktivitaet
        {
            get { return this.aktivitaetField; }
            set { this.aktivitaetField = value; }
        }

        public SchaltmittelParameterFahrstrasseGFM1 GFM1
        {
            get { return this.gFM1Field; }
            set { this.gFM1Field = value; }
        }

        public SchaltmittelParameterFahrstrasseGFM2 GFM2
        {
            get { return this.gFM2Field; }
            set { this.gFM2Field = value; }
        }


        /// <summary>
        ///     Diese Methode gibt die Information zurueck ob ein Objekt gueltig ist
        /// </summary>
        public bool IsValid()
        {
            if (this.Aktivitaet == null)
            {
                return false;
            }
            if (this.GFM1 == null)
            {
                return false;
            }
            if (this.GFM1.Value == null)
            {
                return false;
            }
            if (!ESTWRootSchaltmittel.IsValidAusloeseVerzoegerung(this.Aktivitaet.Zeitverzoegerung))
            {
                return false;
            }
            if (Form1.m_estwRoot.FindGfmGruppe(this.GFM1.Value) < 0)
            {
                return false;
            }
            if (this.GFM2 != null)
            {
                if (Form1.m_estwRoot.FindGfmGruppe(this.GFM2.Value) < 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
