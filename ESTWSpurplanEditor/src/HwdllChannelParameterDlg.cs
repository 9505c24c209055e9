/*
 * Lets the user edit two channel settings: whether the channel serves Tfz communication and which
 * of COM1 to COM4 it uses. The caller sets IsTfzKommunikation and PCChannel before showing the
 * dialog, and Load pushes them into the checkbox and radio buttons. Every change handler writes
 * straight back into the properties, so they already hold the user's edits when the dialog closes,
 * with OK as well as with Cancel.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class HwdllChannelParameterDlg : Form
    {
        private bool m_bIsTfzKommunikation;

        public HwdllChannelParameterDlg()
        {
            InitializeComponent();
        }

        public bool IsTfzKommunikation
        {
            get
            {
                return m_bIsTfzKommunikation;
            }
            set
            {
                m_bIsTfzKommunikation = value;
            }
        }

        public PCChannelType PCChannel
        {
            get;
            set;
        }

        /// <summary>
        /// Setting Checked here fires the change handlers, which write the same values back. Any
        /// PCChannel other than COM1 to COM4 hides the group and checks no button, so that value is
        /// kept.
        /// </summary>
        private void HWDLLChannelParameterDlg_Load(object sender, EventArgs e)
        {
            checkBoxTfzKommunikation.Checked = IsTfzKommunikation;
            if( PCChannel == PCChannelType.COM1 )
            {
                groupBoxCOMSelection.Visible = true;
                radioButtonCOM1.Checked = true;
            }
            else if (PCChannel == PCChannelType.COM2)
            {
                groupBoxCOMSelection.Visible = true;
                radioButtonCOM2.Checked = true;
            }
            else if (PCChannel == PCChannelType.COM3)
            {
                groupBoxCOMSelection.Visible = true;
                radioButtonCOM3.Checked = true;
            }
            else if (PCChannel == PCChannelType.COM4 )
            {
                groupBoxCOMSelection.Visible = true;
                radioButtonCOM4.Checked = true;
            }
            else
            {
                groupBoxCOMSelection.Visible = false;
            }
        }

        private void checkBoxTfzKommunikation_CheckedChanged(object sender, EventArgs e)
        {
            IsTfzKommunikation = checkBoxTfzKommunikation.Checked;
        }

        private void radioButtonCOM1_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePCChannel();
        }

        /// <summary>
        /// Reads the current state of all four buttons instead of the sender, so a handler fired
        /// for a button being unchecked still stores the button that is now checked. If none is
        /// checked, PCChannel is left unchanged.
        /// </summary>
        private void UpdatePCChannel()
        {
            if( radioButtonCOM1.Checked )
            {
                PCChannel = PCChannelType.COM1;
            }
            else if (radioButtonCOM2.Checked)
            {
                PCChannel = PCChannelType.COM2;
            }
            else if (radioButtonCOM3.Checked)
            {
                PCChannel = PCChannelType.COM3;
            }
            else if (radioButtonCOM4.Checked)
            {
                PCChannel = PCChannelType.COM4;
            }
        }

        private void radioButtonCOM2_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePCChannel();
        }

        private void radioButtonCOM3_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePCChannel();

        }

        private void radioButtonCOM4_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePCChannel();

        }
    } // End of Class
} // End of Namespace
