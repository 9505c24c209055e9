/*
 * Shows one unsigned state value three ways and keeps them in step: a row of bit checkboxes, a
 * numeric field and an eight-digit hex label. StateName, Picture or Color, Bit, AnzBits, UsedBits
 * and the default settings are only read when Load runs (and UpdatePicture re-reads Picture or
 * Color), so they must be set before the control is shown. Load then decides which checkboxes are
 * shown and enabled and pushes Value into the numeric field. Editing a checkbox or the numeric
 * field assigns Value, which masks it and refreshes the hex text, and then UpdateValue copies it
 * back into the other controls. The flag m_bUpdateRunning keeps the change events raised by those
 * writes from feeding back into the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class HwPortStatePanel : UserControl
    {
        private System.Windows.Forms.PictureBox m_pictureBox1;
        private System.Windows.Forms.CheckBox m_checkBox7;
        private System.Windows.Forms.CheckBox m_checkBox6;
        private System.Windows.Forms.CheckBox m_checkBox5;
        private System.Windows.Forms.CheckBox m_checkBox4;
        private System.Windows.Forms.CheckBox m_checkBox3;
        private System.Windows.Forms.CheckBox m_checkBox2;
        private System.Windows.Forms.CheckBox m_checkBox1;
        private System.Windows.Forms.CheckBox m_checkBox0;
        private System.Windows.Forms.Label m_label0;
        private System.Windows.Forms.Label m_labelZustand;
        private System.Windows.Forms.NumericUpDown m_numericUpDown1;
        private string m_StateName;
        private Bitmap m_Picture;
        /// <summary>
        /// Red matches the picture box's designer colour, so the swatch looks the same whether or
        /// not Color is assigned.
        /// </summary>
        private Color m_Color = Color.Red;
        /// <summary>
        /// Holds the already masked value; only bits below UsedBits can be set here.
        /// </summary>
        private uint m_Value;

        /// <summary>
        /// Filled in Load so that list index equals bit position: entry 0 is m_checkBox0, entry 31
        /// is m_checkBox31. It is empty until Load runs.
        /// </summary>
        private readonly List<CheckBox> m_alCheckBoxes = new List<CheckBox>();
        /// <summary>
        /// Set while UpdateValue writes to the checkboxes and the numeric field, so the
        /// CheckedChanged and ValueChanged events those writes raise return at once instead of
        /// recursing.
        /// </summary>
        private bool m_bUpdateRunning = false;

        private System.Windows.Forms.Label m_label1;
        private System.Windows.Forms.Label m_label2;
        private System.Windows.Forms.Label m_label3;
        private System.Windows.Forms.Label m_label4;
        private System.Windows.Forms.Label m_label5;
        private System.Windows.Forms.Label m_label6;
        private System.Windows.Forms.Label m_label7;
        private System.Windows.Forms.Label m_label8;
        private System.Windows.Forms.Label m_label9;
        private System.Windows.Forms.Label m_label10;
        private System.Windows.Forms.Label m_label11;
        private System.Windows.Forms.Label m_label12;
        private System.Windows.Forms.Label m_label13;
        private System.Windows.Forms.Label m_label14;
        private System.Windows.Forms.Label m_label15;
        private System.Windows.Forms.CheckBox m_checkBox8;
        private System.Windows.Forms.CheckBox m_checkBox9;
        private System.Windows.Forms.CheckBox m_checkBox10;
        private System.Windows.Forms.CheckBox m_checkBox11;
        private System.Windows.Forms.CheckBox m_checkBox12;
        private System.Windows.Forms.CheckBox m_checkBox13;
        private System.Windows.Forms.CheckBox m_checkBox14;
        private System.Windows.Forms.CheckBox m_checkBox15;
        private System.Windows.Forms.Label m_label16;
        private System.Windows.Forms.Label m_label17;
        private System.Windows.Forms.Label m_label18;
        private System.Windows.Forms.Label m_label19;
        private System.Windows.Forms.Label m_label20;
        private System.Windows.Forms.Label m_label21;
        private System.Windows.Forms.Label m_label22;
        private System.Windows.Forms.Label m_label23;
        private System.Windows.Forms.CheckBox m_checkBox16;
        private System.Windows.Forms.CheckBox m_checkBox17;
        private System.Windows.Forms.CheckBox m_checkBox18;
        private System.Windows.Forms.CheckBox m_checkBox19;
        private System.Windows.Forms.CheckBox m_checkBox20;
        private System.Windows.Forms.CheckBox m_checkBox21;
        private System.Windows.Forms.CheckBox m_checkBox22;
        private System.Windows.Forms.CheckBox m_checkBox23;
        private int m_Bit;
        /// <summary>
        /// Checkbox indices at or above this are hidden, even inside the UsedBits window.
        /// </summary>
        private int m_AnzBits;
        /// <summary>
        /// Width of Value in bits: it sets the mask in the Value setter and the number of
        /// checkboxes shown from index Bit upward.
        /// </summary>
        private int m_UsedBits;
        private Label m_label24;
        private Label m_label25;
        private Label m_label26;
        private Label m_label27;
        private Label m_label28;
        private Label m_label29;
        private Label m_label30;
        private Label m_label31;
        private CheckBox m_checkBox24;
        private CheckBox m_checkBox25;
        private CheckBox m_checkBox26;
        private CheckBox m_checkBox27;
        private CheckBox m_checkBox28;
        private CheckBox m_checkBox29;
        private CheckBox m_checkBox30;
        private CheckBox m_checkBox31;

        /// <summary>
        /// Colours for the visible checkboxes in ascending bit order, applied whenever Value equals
        /// DefaultValue.
        /// </summary>
        private System.Drawing.Color[] m_defaultColors;

        private uint m_DefaultValue;
        private Label label1;
        private Label labelHex;

        public HwPortStatePanel()
        {
            InitializeComponent();
        }

        public String StateName
        {
            get => m_StateName;
            set => m_StateName = value;
        }

        public Bitmap Picture
        {
            get => m_Picture;
            set => m_Picture = value;
        }

        public Color Color
        {
            get => m_Color;
            set => m_Color = value;
        }

        public uint Value
        {
            get => m_Value;
            set
            {
                // Builds a mask of UsedBits low one-bits, e.g. UsedBits 4 gives 0xF, so 0x1234 is
                // stored as 0x4. With UsedBits 0 the mask is 0 and every value becomes 0.
                long lMask = 0;
                for (int i = 0; i < UsedBits; i++)
                    lMask = (lMask << 1) | 1;

                m_Value = (uint)(value & lMask);

                // Compared after masking, so a DefaultValue with bits above UsedBits never
                // matches. Before Load the checkbox list is empty and no colours are applied.
                if (m_Value == DefaultValue)
                    UseDefaultColors();

                // Only the hex label is refreshed here; callers must run UpdateValue to bring the
                // checkboxes and the numeric field in line.
                labelHex.Text = m_Value.ToString("X8");
            }
        }

        // Angegeben in Anzahl Bits
        public int Bit
        {
            get => m_Bit;
            set => m_Bit = value;
        }

        /// <summary>
        /// Read in Load and UpdateValue as an exclusive upper bound on checkbox index.
        /// </summary>
        public int AnzBits
        {
            get => m_AnzBits;
            set => m_AnzBits = value;
        }

        public int UsedBits
        {
            get => m_UsedBits;
            set => m_UsedBits = value;
        }

        public Color[] DefaultColors
        {
            get => m_defaultColors;
            set => m_defaultColors = value;
        }

        public uint DefaultValue
        {
            get => m_DefaultValue;
            set => m_DefaultValue = value;
        }

        /// <summary>
        /// Runs once when the control is first shown and turns the configuration properties into
        /// visibility and enabled state.
        /// </summary>
        private void HWPortStatePanel_Load( object sender, EventArgs e )
        {
            m_labelZustand.Text = StateName;

            if (Picture != null)
            {
                m_pictureBox1.Image = Picture;
            }
            else
                m_pictureBox1.BackColor = Color;

            // Cleared first so that a second Load cannot append the 32 checkboxes twice and shift
            // every index.
            m_alCheckBoxes.Clear();

            m_alCheckBoxes.Add(m_checkBox0);
            m_alCheckBoxes.Add(m_checkBox1);
            m_alCheckBoxes.Add(m_checkBox2);
            m_alCheckBoxes.Add(m_checkBox3);
            m_alCheckBoxes.Add(m_checkBox4);
            m_alCheckBoxes.Add(m_checkBox5);
            m_alCheckBoxes.Add(m_checkBox6);
            m_alCheckBoxes.Add(m_checkBox7);
            m_alCheckBoxes.Add(m_checkBox8);
            m_alCheckBoxes.Add(m_checkBox9);
            m_alCheckBoxes.Add(m_checkBox10);
            m_alCheckBoxes.Add(m_checkBox11);
            m_alCheckBoxes.Add(m_checkBox12);
            m_alCheckBoxes.Add(m_checkBox13);
            m_alCheckBoxes.Add(m_checkBox14);
            m_alCheckBoxes.Add(m_checkBox15);
            m_alCheckBoxes.Add(m_checkBox16);
            m_alCheckBoxes.Add(m_checkBox17);
            m_alCheckBoxes.Add(m_checkBox18);
            m_alCheckBoxes.Add(m_checkBox19);
            m_alCheckBoxes.Add(m_checkBox20);
            m_alCheckBoxes.Add(m_checkBox21);
            m_alCheckBoxes.Add(m_checkBox22);
            m_alCheckBoxes.Add(m_checkBox23);
            m_alCheckBoxes.Add(m_checkBox24);
            m_alCheckBoxes.Add(m_checkBox25);
            m_alCheckBoxes.Add(m_checkBox26);
            m_alCheckBoxes.Add(m_checkBox27);
            m_alCheckBoxes.Add(m_checkBox28);
            m_alCheckBoxes.Add(m_checkBox29);
            m_alCheckBoxes.Add(m_checkBox30);
            m_alCheckBoxes.Add(m_checkBox31);

            int j = 0;
            for (int i = 0; i < 32; i++)
            {
                // werden die Bits/CheckBoxes benötigt?
                if (i < Bit)
                    m_alCheckBoxes[i].Visible = false;      // hier nicht!
                else
                {
                    m_alCheckBoxes[i].Visible = true;       // ja müssen wir

                    // j counts the checkboxes from index Bit upward, and the post-increment tests
                    // its old value. Example: Bit 2, UsedBits 3, AnzBits 8 hides 0 and 1, enables
                    // 2, 3 and 4 (j 0 to 2), and hides 5 to 31.
                    if (j++ < UsedBits && i < AnzBits)
                        m_alCheckBoxes[i].Enabled = true;
                    else
                        m_alCheckBoxes[i].Visible = false;
                }
            }

            // This raises ValueChanged, which assigns Value from the field and calls UpdateValue,
            // so the checkboxes take their first state here.
            m_numericUpDown1.Value = Value;
        }

        /// <summary>
        /// Copies Value into the checkboxes and the numeric field. It does nothing if already
        /// running, so nested calls from the event handlers are dropped.
        /// </summary>
        public void UpdateValue()
        {
            if (!m_bUpdateRunning)
            {
                m_bUpdateRunning = true;

                int iAnzBits = AnzBits;
                int j = 0;

                for (int i = 0; i < iAnzBits; i++)
                {
                    // werden die Bits/CheckBoxes ignoriert?
                    if (i < Bit)
                        continue;

                    // Only the first UsedBits indices from Bit on, and below AnzBits, are written.
                    // Other boxes keep whatever state they had.
                    if (j++ < UsedBits)
                    {
                        CheckBox cb = m_alCheckBoxes[i];

                        // Bit j-1 of Value goes to checkbox i = Bit + j - 1. Example: Bit 2, Value
                        // 0b101 checks boxes 2 and 4 and clears box 3. The comparison avoids
                        // raising CheckedChanged when nothing changes.
                        if (cb.Checked != ((Value & 1 << (j - 1)) != 0))
                            cb.Checked = ((Value & 1 << (j - 1)) != 0);
                    }
                }

                // Setting the field raises ValueChanged, which the flag swallows. The designer's
                // Maximum is the full uint range, so any Value fits.
                if (m_numericUpDown1.Value != Value)
                    m_numericUpDown1.Value = Value;

                m_bUpdateRunning = false;
            }
        }

        /// <summary>
        /// Shared handler for all 32 checkboxes. It rebuilds the value from the row instead of
        /// toggling the single bit that changed.
        /// </summary>
        private void checkBox_CheckedChanged( object sender, EventArgs e )
        {
            if (!m_bUpdateRunning)
            {
                // Resetting the changed box to the panel colour removes the default-colour marking
                // from that bit once the user edits it.
                if (sender != null)
                {
                    CheckBox cb = (CheckBox)sender;
                    cb.BackColor = BackColor;
                }

                // Each box contributes the weight of its physical position, and disabled boxes
                // count as zero whatever their Checked state.
                uint v =    ((m_checkBox0.Checked && m_checkBox0.Enabled) ? (uint)0x00000001 : (uint)0x00000000) +
                            ((m_checkBox1.Checked && m_checkBox1.Enabled) ? (uint)0x00000002 : (uint)0x00000000) +
                            ((m_checkBox2.Checked && m_checkBox2.Enabled) ? (uint)0x00000004 : (uint)0x00000000) +
                            ((m_checkBox3.Checked && m_checkBox3.Enabled) ? (uint)0x00000008 : (uint)0x00000000) +
                            ((m_checkBox4.Checked && m_checkBox4.Enabled) ? (uint)0x00000010 : (uint)0x00000000) +
                            ((m_checkBox5.Checked && m_checkBox5.Enabled) ? (uint)0x00000020 : (uint)0x00000000) +
                            ((m_checkBox6.Checked && m_checkBox6.Enabled) ? (uint)0x00000040 : (uint)0x00000000) +
                            ((m_checkBox7.Checked && m_checkBox7.Enabled) ? (uint)0x00000080 : (uint)0x00000000) +
                            ((m_checkBox8.Checked && m_checkBox8.Enabled) ? (uint)0x00000100 : (uint)0x00000000) +
                            ((m_checkBox9.Checked && m_checkBox9.Enabled) ? (uint)0x00000200 : (uint)0x00000000) +
                            ((m_checkBox10.Checked && m_checkBox10.Enabled) ? (uint)0x00000400 : (uint)0x00000000) +
                            ((m_checkBox11.Checked && m_checkBox11.Enabled) ? (uint)0x00000800 : (uint)0x00000000) +
                            ((m_checkBox12.Checked && m_checkBox12.Enabled) ? (uint)0x00001000 : (uint)0x00000000) +
                            ((m_checkBox13.Checked && m_checkBox13.Enabled) ? (uint)0x00002000 : (uint)0x00000000) +
                            ((m_checkBox14.Checked && m_checkBox14.Enabled) ? (uint)0x00004000 : (uint)0x00000000) +
                            ((m_checkBox15.Checked && m_checkBox15.Enabled) ? (uint)0x00008000 : (uint)0x00000000) +
                            ((m_checkBox16.Checked && m_checkBox16.Enabled) ? (uint)0x00010000 : (uint)0x00000000) +
                            ((m_checkBox17.Checked && m_checkBox17.Enabled) ? (uint)0x00020000 : (uint)0x00000000) +
                            ((m_checkBox18.Checked && m_checkBox18.Enabled) ? (uint)0x00040000 : (uint)0x00000000) +
                            ((m_checkBox19.Checked && m_checkBox19.Enabled) ? (uint)0x00080000 : (uint)0x00000000) +
                            ((m_checkBox20.Checked && m_checkBox20.Enabled) ? (uint)0x00100000 : (uint)0x00000000) +
                            ((m_checkBox21.Checked && m_checkBox21.Enabled) ? (uint)0x00200000 : (uint)0x00000000) +
                            ((m_checkBox22.Checked && m_checkBox22.Enabled) ? (uint)0x00400000 : (uint)0x00000000) +
                            ((m_checkBox23.Checked && m_checkBox23.Enabled) ? (uint)0x00800000 : (uint)0x00000000) +
                            ((m_checkBox24.Checked && m_checkBox24.Enabled) ? (uint)0x01000000 : (uint)0x00000000) +
                            ((m_checkBox25.Checked && m_checkBox25.Enabled) ? (uint)0x02000000 : (uint)0x00000000) +
                            ((m_checkBox26.Checked && m_checkBox26.Enabled) ? (uint)0x04000000 : (uint)0x00000000) +
                            ((m_checkBox27.Checked && m_checkBox27.Enabled) ? (uint)0x08000000 : (uint)0x00000000) +
                            ((m_checkBox28.Checked && m_checkBox28.Enabled) ? (uint)0x10000000 : (uint)0x00000000) +
                            ((m_checkBox29.Checked && m_checkBox29.Enabled) ? (uint)0x20000000 : (uint)0x00000000) +
                            ((m_checkBox30.Checked && m_checkBox30.Enabled) ? (uint)0x40000000 : (uint)0x00000000) +
                            ((m_checkBox31.Checked && m_checkBox31.Enabled) ? (uint)0x80000000 : (uint)0x00000000);

                // Benötigte Bits beachten
                v >>= Bit;

                // The setter masks to UsedBits and updates the hex text, and UpdateValue then
                // rewrites the boxes from the masked result.
                Value = v;
                UpdateValue();
            }
        }

        private void numericUpDown1_ValueChanged( object sender, EventArgs e )
        {
            if (!m_bUpdateRunning)
            {
                // The cast is within range because the designer limits the field to 0 through the
                // uint maximum. The setter may mask the value, and UpdateValue then writes the
                // reduced number back into the field.
                Value = (uint)m_numericUpDown1.Value;
                UpdateValue();
            }
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);

            // The panel disposes the bitmap assigned to Picture, so a caller must not share one
            // bitmap between panels or keep using it afterwards.
            if (m_Picture != null)
            {
                m_Picture.Dispose();
                m_Picture = null;
            }
        }

        /// <summary>
        /// Pairs DefaultColors with the visible checkboxes in ascending index order: the first
        /// visible box gets colour 0, the next colour 1, and so on. Extra colours are ignored, and
        /// if there are fewer colours the remaining boxes keep their colour.
        /// </summary>
        private void UseDefaultColors()
        {
            if (DefaultColors != null)
            {
                int j = -1;

                // j starts at -1 and is incremented before use, so it equals the number of visible
                // boxes passed minus one. The loop ends once every colour has been assigned.
                for (int i = 0; i < m_alCheckBoxes.Count && j < DefaultColors.Length; i++)
                {
                    CheckBox cb = m_alCheckBoxes[i];

                    if (cb.Visible)
                    {
                        j++;

                        if (j < DefaultColors.Length)
                            cb.BackColor = DefaultColors[j];
                    }
                }
            }
        }

        /// <summary>
        /// Going through the setter masks DefaultValue and, if it survives unchanged, applies the
        /// default colours before the controls are refreshed.
        /// </summary>
        public void UseDefaultValue()
        {
            Value = DefaultValue;
            UpdateValue();
        }

        /// <summary>
        /// Applies a changed Picture or Color after Load, which alone reads them at startup.
        /// </summary>
        public void UpdatePicture()
        {
            if (Picture != null)
            {
                m_pictureBox1.Image = Picture;
                // Invalidate followed by Update repaints the box at once instead of waiting for
                // the next paint message.
                m_pictureBox1.Invalidate();
                m_pictureBox1.Update();
            }
            else
            {
                m_pictureBox1.BackColor = Color;
                m_pictureBox1.Invalidate();
                m_pictureBox1.Update();
            }
        }
    }
}
