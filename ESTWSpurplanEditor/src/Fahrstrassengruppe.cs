/*
 * A Windows Forms control that edits one ESTWRootFahrstrassengruppe and tracks unsaved edits. Init
 * stores the form reference, and SetObjRef binds the edited object: on a real change it loads the
 * object's values and makes this control the parent of the group view, and on null it detaches
 * that view. The ValueChanged setter keeps the Apply button enabled only while edits are pending,
 * and CheckValueChanged asks the user whether to apply them.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class Fahrstrassengruppe : System.Windows.Forms.UserControl, IGuiChangeObj
    {
        int m_nVhSignalIndex = -1;
        int m_nVhRueckblockIndex = -1;
        int m_nVhBlockGfmIndex = -1;
        /// <summary>
        /// The `*` quantifier lets all three patterns accept an empty string; the Gr pattern
        /// differs only by rejecting lowercase letters.
        /// </summary>
        Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
        Regex m_validateGuid = new Regex("^[0-9A-Fa-f-]*$");
        public Fahrstrassengruppe()
        {
            InitializeComponent();

        }


        ESTWRootFahrstrassengruppe m_objRef;
        Form1 m_frmForm1;
        bool m_bValueChanged;
        bool m_bGuiUpdate;

        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }


        public void SetObjRef(IIconSelection obj)
        {
            // Compared before m_objRef is overwritten, so reselecting the same object skips
            // reloading values and re-registering the view.
            bool bParentChange = (m_objRef != obj);

            if (obj != null)
            {
                m_objRef = obj as ESTWRootFahrstrassengruppe;
                if (bParentChange)
                {
                    GetValuesFromObj();

                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                m_objRef = null;
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }

        }



        #region IGuiChangeObj Members

        public bool ValueChanged
        {
            get
            {
                return m_bValueChanged;
            }
            set
            {
                m_bValueChanged = value;
                if (m_bValueChanged)
                {
                    buttonApply.Enabled = true;
                }
                else
                {
                    buttonApply.Enabled = false;
                }
            }
        }

        public bool CheckValueChanged()
        {
            bool bRet = false;
            if (ValueChanged)
            {
                // While m_bGuiUpdate is set, no dialog appears and the result is false.
                if (!m_bGuiUpdate)
                {
                    // Only a Yes answer returns true; nothing is applied or reset here, so the
                    // caller must act on the result.
                    if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }



        #endregion

        #region designer class


        private LinkLabel linkLabelGleisfreimeldung;
        private LinkLabel linkErlaubnisGruppe;

        #endregion
    }
}
