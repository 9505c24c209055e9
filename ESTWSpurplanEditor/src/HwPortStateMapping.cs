using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class HwPortStateMapping : Form
    {
        private string m_strWertebereich = null;
        private object m_RefObject = null;
        /// <summary>
        /// Starts as an empty array, so StateMapping is never null even before a caller sets it.
        /// </summary>
        private ESTWRootHWPortGruppeHWAusgangStateMapping[] m_stateMapping = new ESTWRootHWPortGruppeHWAusgangStateMapping[0];
        private HerstellerID m_Hersteller = HerstellerID.UserDefined;
        private string m_deviceId = null;
        private string m_DeviceVersion = null;
        private int m_Bit = 0;
        private int m_AnzBits = 0;
        private string m_id = null;
        private string[] m_StateNames = null;
        /// <summary>
        /// Holds one default value per state, in StateNames order. It stays null until a loader
        /// sets it, and null makes the Default button do nothing.
        /// </summary>
        private uint[] m_defaultValues = null;
        /// <summary>
        /// This flag is static, so every instance of the dialog shares it for the lifetime of the
        /// process.
        /// </summary>
        static private bool ms_showMechSignalbilder = false;



        /// <summary>
        /// Callers set Wertebereich, RefObject, StateNames, Bit, AnzBits and StateMapping before
        /// showing the dialog. Load builds the rows from them, and closing writes StateMapping
        /// back.
        /// </summary>
        public HwPortStateMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Compared against HWPortWertebereich member names through ToString, so the text must
        /// match a member name exactly.
        /// </summary>
        public string Wertebereich
        {
            get
            {
                return m_strWertebereich;
            }
            set
            {
                m_strWertebereich = value;
            }
        }

        public ESTWRootHWPortGruppeHWAusgangStateMapping[] StateMapping
        {
            get
            {
                return m_stateMapping;
            }
            set
            {
                // Null is ignored, so the field keeps its previous array and the getter never
                // returns null.
                if (value != null)
                    m_stateMapping = value;
            }
        }

        public object RefObject
        {
            get
            {
                return m_RefObject;
            }
            set
            {
                m_RefObject = value;
            }
        }
        public HerstellerID Hersteller
        {
            get
            {
                return m_Hersteller;
            }
            set
            {
                m_Hersteller = value;
            }
        }

        public string DeviceId
        {
            get
            {
                return m_deviceId;
            }
            set
            {
                m_deviceId = value;
            }
        }

        public string DeviceVersion
        {
            get
            {
                return m_DeviceVersion;
            }
            set
            {
                m_DeviceVersion = value;
            }
        }
        /// <summary>
        /// Passed unchanged to every row panel along with AnzBits.
        /// </summary>
        public int Bit
        {
            get
            {
                return m_Bit;
            }
            set
            {
                m_Bit = value;
            }
        }
        public int AnzBits
        {
            get
            {
                return m_AnzBits;
            }
            set
            {
                m_AnzBits = value;
            }
        }

        public string Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// Defines the row order and row labels. It must be non-null when the form loads, and only
        /// the first 32 names can get rows.
        /// </summary>
        public string[] StateNames
        {
            get
            {
                return m_StateNames;
            }
            set
            {
                m_StateNames = value;
            }
        }

        /// <summary>
        /// The button's DialogResult is already OK, so the caller sees OK after this Close.
        /// FormClosing then collects the values.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HWPortStateMapping_Load(object sender, EventArgs e)
        {
            // Checked is set while the box is disabled so that checkBoxMech_CheckedChanged, which
            // acts only when Enabled is true, does not fire during load and rebuild defaults
            // before any rows exist.
            checkBoxMech.Enabled = false;
            checkBoxMech.Checked = ms_showMechSignalbilder;
            checkBoxMech.Enabled = true;
            // The checkbox starts hidden. Only the signal-group branch shows it, so its handler
            // cannot be reached for other element types.
            checkBoxMech.Visible = false;
            // Any other RefObject type, or null, builds no rows. Closing the dialog then writes an
            // empty StateMapping.
            if (this.RefObject is ESTWRootWeichengruppe)
            {
                ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)this.RefObject;
                this.LoadMapping(wg);
            }
            else if (this.RefObject is ESTWRootSignalgruppe)
            {
                // Only signal groups have mechanical aspects, so the checkbox stays hidden for all
                // other elements.
                checkBoxMech.Visible = true;
                ESTWRootSignalgruppe signalgruppe = (ESTWRootSignalgruppe)this.RefObject;
                this.LoadMapping(signalgruppe);
            }
            else if (this.RefObject is ESTWRootSchaltmittel)
            {
                ESTWRootSchaltmittel schaltmittel = (ESTWRootSchaltmittel)this.RefObject;
                this.LoadMapping(schaltmittel);
            }
            else if (this.RefObject is ESTWRootBahnuebergangsgruppe)
            {
                ESTWRootBahnuebergangsgruppe bahnuebergang = (ESTWRootBahnuebergangsgruppe)this.RefObject;
                this.LoadMapping(bahnuebergang);
            }
            else if (this.RefObject is ESTWRootRelaisBlockgruppe)
            {
                ESTWRootRelaisBlockgruppe relaisBlockGruppe = (ESTWRootRelaisBlockgruppe)this.RefObject;
                this.LoadMapping(relaisBlockGruppe);
            }

        }

        /// <summary>
        /// Builds one row per state for a relay block group. It sets no picture and no defaults,
        /// and tints the rows by index.
        /// </summary>
        private void LoadMapping(ESTWRootRelaisBlockgruppe bue)
        {
            int AnzahlZustaende = 0;
            // If Wertebereich matches none of the names below, up to 32 rows are shown with 0 used
            // bits.
            int tableSize = 32;
            string[] names = new string[32];
            for (int i = 0; i < 32; i++)
                names[i] = "Zustand " + (i + 1).ToString();

            // Static outputs: the used bits equal the output count, and the rows equal 2^bits
            // capped at 32. For example, 3 outputs give 8 rows, 4 give 16, and 5 or more give 32.
            if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_5.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }

            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_6.ToString())
            {
                AnzahlZustaende = 6;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_7.ToString())
            {
                AnzahlZustaende = 7;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_8.ToString())
            {
                AnzahlZustaende = 8;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_9.ToString())
            {
                AnzahlZustaende = 9;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_10.ToString())
            {
                AnzahlZustaende = 10;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_11.ToString())
            {
                AnzahlZustaende = 11;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_12.ToString())
            {
                AnzahlZustaende = 12;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_13.ToString())
            {
                AnzahlZustaende = 13;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_14.ToString())
            {
                AnzahlZustaende = 14;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_15.ToString())
            {
                AnzahlZustaende = 15;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_16.ToString())
            {
                AnzahlZustaende = 16;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_17.ToString())
            {
                AnzahlZustaende = 17;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_18.ToString())
            {
                AnzahlZustaende = 18;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_19.ToString())
            {
                AnzahlZustaende = 19;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_20.ToString())
            {
                AnzahlZustaende = 20;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_21.ToString())
            {
                AnzahlZustaende = 21;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_22.ToString())
            {
                AnzahlZustaende = 22;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_23.ToString())
            {
                AnzahlZustaende = 23;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_24.ToString())
            {
                AnzahlZustaende = 24;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_25.ToString())
            {
                AnzahlZustaende = 25;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_26.ToString())
            {
                AnzahlZustaende = 26;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_27.ToString())
            {
                AnzahlZustaende = 27;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_28.ToString())
            {
                AnzahlZustaende = 28;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_29.ToString())
            {
                AnzahlZustaende = 29;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_30.ToString())
            {
                AnzahlZustaende = 30;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_31.ToString())
            {
                AnzahlZustaende = 31;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_32.ToString())
            {
                AnzahlZustaende = 32;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_2.ToString())
            {
                // Servo ranges: the rows equal the number of positions, and the used bits are the
                // fewest that can number them. For example, 5 positions need 3 bits, because 2
                // bits give only 4 values.
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_3.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 3;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_5.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 5;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_8.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_16.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_32.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_1.ToString())
            {
                // Impulse ranges: 1 and 2 outputs use 1 bit with 1 or 2 rows. 4 outputs use 2 bits
                // with 4 rows.
                AnzahlZustaende = 1;
                tableSize = 1;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            // StateNames must be set before the dialog loads, or this throws. Only the first 32
            // names are copied; with fewer names, the remaining slots keep their "Zustand N"
            // placeholders.
            int anz = this.StateNames.Length;
            for (int i = 0; i < Math.Min(names.Length, anz); i++)
            {
                names[i] = this.StateNames[i];
            }
            // Every name, including "Zustand N" placeholders, gets a key with a null value meaning
            // "nothing saved". Duplicate names share one key and therefore one saved value.
            // StateNames entries must be non-null, because Hashtable rejects null keys.
            Hashtable stateMapping = new Hashtable();
            for (int i = 0; i < 32; i++)
            {
                if (!stateMapping.ContainsKey(names[i]))
                    stateMapping.Add(names[i], null);
            }


            if (this.StateMapping != null)
            {
                foreach (ESTWRootHWPortGruppeHWAusgangStateMapping map in this.StateMapping)
                {
                    // Saved entries whose State is not among the current names are dropped. If a
                    // state appears twice, the later entry wins.
                    if (stateMapping.ContainsKey(map.State))
                    {
                        uint value;
                        // The TryParse result is ignored. An empty or non-numeric saved Value is
                        // stored as 0, and 0 is not null, so it does not fall back to the row
                        // index.
                        uint.TryParse(map.Value, out value);
                        stateMapping[map.State] = value;
                    }
                }
            }


            int i2 = 0;
            // The loop shows min(StateNames.Length, tableSize) rows. Because tableSize never
            // exceeds 32, the break keeps names[i] inside its 32 slots and stays within the
            // table's 32 fixed rows.
            for (int i = 0; i < StateNames.Length; i++)
            {
                HwPortStatePanel panel = new HwPortStatePanel();
                // The row tint fades with the index. Row 0 gets (127, 255, 255) and row 31 gets
                // (96, 131, 7). Row 32 would make blue negative and throw, and the tableSize cap
                // of 32 prevents that.
                panel.Color = Color.FromArgb(127 - i, 255 - i * 4, 255 - i * 8);
                panel.StateName = names[i];
                panel.Bit = this.Bit;
                panel.UsedBits = AnzahlZustaende;
                panel.AnzBits = this.AnzBits;

                if (stateMapping[names[i]] != null)
                {
                    panel.Value = (uint)stateMapping[names[i]];
                }
                else
                {
                    // With no saved value, the row index becomes the port value. For example, the
                    // third row gets 2.
                    panel.Value = (uint)i;
                }

                // Panels are added in row order, so Controls index i equals row i. FormClosing,
                // buttonDefault_Click and checkBoxMech_CheckedChanged all rely on that order.
                tableLayoutPanel.Controls.Add(panel, 0, i);
                i2++;
                if (i2 >= tableSize)
                    break;
            }


        }

        /// <summary>
        /// Builds one row per level-crossing state, with picture, default colors and default values
        /// from the group.
        /// </summary>
        private void LoadMapping(ESTWRootBahnuebergangsgruppe bue)
        {
            int AnzahlZustaende = 0;
            // tableSize starts at 0 here. An unmatched Wertebereich therefore shows one row only,
            // because the break runs after the first add.
            int tableSize = 0;
            string[] names = new string[32];
            for (int i = 0; i < 32; i++)
                names[i] = "Zustand " + (i + 1).ToString();

            if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_5.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_6.ToString())
            {
                AnzahlZustaende = 6;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_7.ToString())
            {
                AnzahlZustaende = 7;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_8.ToString())
            {
                AnzahlZustaende = 8;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_9.ToString())
            {
                AnzahlZustaende = 9;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_10.ToString())
            {
                AnzahlZustaende = 10;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_11.ToString())
            {
                AnzahlZustaende = 11;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_12.ToString())
            {
                AnzahlZustaende = 12;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_13.ToString())
            {
                AnzahlZustaende = 13;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_14.ToString())
            {
                AnzahlZustaende = 14;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_15.ToString())
            {
                AnzahlZustaende = 15;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_16.ToString())
            {
                AnzahlZustaende = 16;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_17.ToString())
            {
                AnzahlZustaende = 17;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_18.ToString())
            {
                AnzahlZustaende = 18;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_19.ToString())
            {
                AnzahlZustaende = 19;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_20.ToString())
            {
                AnzahlZustaende = 20;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_21.ToString())
            {
                AnzahlZustaende = 21;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_22.ToString())
            {
                AnzahlZustaende = 22;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_23.ToString())
            {
                AnzahlZustaende = 23;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_24.ToString())
            {
                AnzahlZustaende = 24;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_25.ToString())
            {
                AnzahlZustaende = 25;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_26.ToString())
            {
                AnzahlZustaende = 26;
                tableSize = 32;
            }

            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_27.ToString())
            {
                AnzahlZustaende = 27;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_28.ToString())
            {
                AnzahlZustaende = 28;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_29.ToString())
            {
                AnzahlZustaende = 29;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_30.ToString())
            {
                AnzahlZustaende = 30;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_31.ToString())
            {
                AnzahlZustaende = 31;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_32.ToString())
            {
                AnzahlZustaende = 32;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 3;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_4.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_5.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 5;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_8.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_16.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_32.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 1;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 4;
            }
            int anz = this.StateNames.Length;
            for (int i = 0; i < Math.Min(names.Length, anz); i++)
            {
                names[i] = this.StateNames[i];
            }
            Hashtable stateMapping = new Hashtable();
            for (int i = 0; i < 32; i++)
            {
                if (!stateMapping.ContainsKey(names[i]))
                    stateMapping.Add(names[i], null);
            }


            if (this.StateMapping != null)
            {
                foreach (ESTWRootHWPortGruppeHWAusgangStateMapping map in this.StateMapping)
                {
                    if (stateMapping.ContainsKey(map.State))
                    {
                        uint value;
                        uint.TryParse(map.Value, out value);
                        stateMapping[map.State] = value;
                    }
                }
            }

            // Defaults come from the element itself. buttonDefault_Click uses them later, and they
            // stay null for relay block groups, whose loader never sets them.
            m_defaultValues = bue.GetDefaultValues();

            int i2 = 0;
            for (int i = 0; i < StateNames.Length; i++)
            {
                HwPortStatePanel panel = new HwPortStatePanel();
                // Unlike relay block rows, these rows keep the panel's own background instead of
                // an index tint.
                panel.Color = panel.BackColor;
                panel.DefaultColors = bue.GetDefaultColors();
                // Defaults are all or nothing. If the array is shorter than StateNames, no panel
                // receives a default value.
                if (m_defaultValues != null && m_defaultValues.Length >= StateNames.Length)
                    panel.DefaultValue = m_defaultValues[i];
                panel.StateName = names[i];
                panel.Bit = this.Bit;
                panel.UsedBits = AnzahlZustaende;
                panel.AnzBits = this.AnzBits;
                ESTWRootRangierstrasseBahnuebergangBUEZustand zustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.undef;
                // The enum lookup needs an exact, case-sensitive name match. Any other name,
                // including placeholders, shows the undef picture.
                if (Enum.IsDefined(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), names[i]))
                    zustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), names[i]);
                panel.Picture = bue.GetStatePicture(zustand);

                if (stateMapping[names[i]] != null)
                {
                    panel.Value = (uint)stateMapping[names[i]];
                }
                else
                {
                    panel.Value = (uint)i;
                }

                tableLayoutPanel.Controls.Add(panel, 0, i);
                i2++;
                if (i2 >= tableSize)
                    break;
            }


        }

        /// <summary>
        /// Builds one row per switching-device state. Apart from the picture type it follows the
        /// same steps as the other loaders.
        /// </summary>
        private void LoadMapping(ESTWRootSchaltmittel sm)
        {
            int AnzahlZustaende = 0;
            int tableSize = 32;
            string[] names = new string[32];
            for (int i = 0; i < 32; i++)
                names[i] = "Zustand " + (i + 1).ToString();

            if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_5.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_6.ToString())
            {
                AnzahlZustaende = 6;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_7.ToString())
            {
                AnzahlZustaende = 7;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_8.ToString())
            {
                AnzahlZustaende = 8;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_9.ToString())
            {
                AnzahlZustaende = 9;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_10.ToString())
            {
                AnzahlZustaende = 10;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_11.ToString())
            {
                AnzahlZustaende = 11;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_12.ToString())
            {
                AnzahlZustaende = 12;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_13.ToString())
            {
                AnzahlZustaende = 13;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_14.ToString())
            {
                AnzahlZustaende = 14;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_15.ToString())
            {
                AnzahlZustaende = 15;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_16.ToString())
            {
                AnzahlZustaende = 16;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_17.ToString())
            {
                AnzahlZustaende = 17;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_18.ToString())
            {
                AnzahlZustaende = 18;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_19.ToString())
            {
                AnzahlZustaende = 19;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_20.ToString())
            {
                AnzahlZustaende = 20;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_21.ToString())
            {
                AnzahlZustaende = 21;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_22.ToString())
            {
                AnzahlZustaende = 22;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_23.ToString())
            {
                AnzahlZustaende = 23;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_24.ToString())
            {
                AnzahlZustaende = 24;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_25.ToString())
            {
                AnzahlZustaende = 25;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_26.ToString())
            {
                AnzahlZustaende = 26;
                tableSize = 32;
            }

            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_27.ToString())
            {
                AnzahlZustaende = 27;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_28.ToString())
            {
                AnzahlZustaende = 28;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_29.ToString())
            {
                AnzahlZustaende = 29;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_30.ToString())
            {
                AnzahlZustaende = 30;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_31.ToString())
            {
                AnzahlZustaende = 31;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_32.ToString())
            {
                AnzahlZustaende = 32;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_3.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 3;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_5.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 5;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_8.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_16.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_32.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 1;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            int anz = this.StateNames.Length;
            for (int i = 0; i < Math.Min(names.Length, anz); i++)
            {
                names[i] = this.StateNames[i];
            }
            Hashtable stateMapping = new Hashtable();
            for (int i = 0; i < 32; i++)
            {
                if (!stateMapping.ContainsKey(names[i]))
                    stateMapping.Add(names[i], null);
            }


            if (this.StateMapping != null)
            {
                foreach (ESTWRootHWPortGruppeHWAusgangStateMapping map in this.StateMapping)
                {
                    if (stateMapping.ContainsKey(map.State))
                    {
                        uint value;
                        uint.TryParse(map.Value, out value);
                        stateMapping[map.State] = value;
                    }
                }
            }

            m_defaultValues = sm.GetDefaultValues();

            int i2 = 0;
            for (int i = 0; i < StateNames.Length; i++)
            {
                HwPortStatePanel panel = new HwPortStatePanel();
                panel.Color = panel.BackColor;
                panel.DefaultColors = sm.GetDefaultColors();
                if (m_defaultValues != null && m_defaultValues.Length >= StateNames.Length)
                    panel.DefaultValue = m_defaultValues[i];
                panel.StateName = names[i];
                panel.Bit = this.Bit;
                panel.UsedBits = AnzahlZustaende;
                panel.AnzBits = this.AnzBits;
                SwitchState zustand = SwitchState.Undefined;
                // Same rule as above: only names that exactly match a SwitchState
                // member get their own picture, and all others get Undefined.
                if (Enum.IsDefined(typeof(SwitchState), names[i]))
                    zustand = (SwitchState)Enum.Parse(typeof(SwitchState), names[i]);
                panel.Picture = sm.GetStatePicture(zustand);

                if (stateMapping[names[i]] != null)
                {
                    panel.Value = (uint)stateMapping[names[i]];
                }
                else
                {
                    panel.Value = (uint)i;
                }

                tableLayoutPanel.Controls.Add(panel, 0, i);
                i2++;
                if (i2 >= tableSize)
                    break;
            }


        }

        /// <summary>
        /// Builds one row per switch state. Pictures depend on the preferred position and the
        /// switch's construction.
        /// </summary>
        private void LoadMapping(ESTWRootWeichengruppe wg)
        {
            int AnzahlZustaende = 0;
            int tableSize = 32;
            string[] names = new string[32];
            for (int i = 0; i < 32; i++)
                names[i] = "Zustand " + (i + 1).ToString();

            if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_5.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_6.ToString())
            {
                AnzahlZustaende = 6;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_7.ToString())
            {
                AnzahlZustaende = 7;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_8.ToString())
            {
                AnzahlZustaende = 8;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_9.ToString())
            {
                AnzahlZustaende = 9;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_10.ToString())
            {
                AnzahlZustaende = 10;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_11.ToString())
            {
                AnzahlZustaende = 11;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_12.ToString())
            {
                AnzahlZustaende = 12;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_13.ToString())
            {
                AnzahlZustaende = 13;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_14.ToString())
            {
                AnzahlZustaende = 14;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_15.ToString())
            {
                AnzahlZustaende = 15;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_16.ToString())
            {
                AnzahlZustaende = 16;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_17.ToString())
            {
                AnzahlZustaende = 17;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_18.ToString())
            {
                AnzahlZustaende = 18;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_19.ToString())
            {
                AnzahlZustaende = 19;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_20.ToString())
            {
                AnzahlZustaende = 20;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_21.ToString())
            {
                AnzahlZustaende = 21;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_22.ToString())
            {
                AnzahlZustaende = 22;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_23.ToString())
            {
                AnzahlZustaende = 23;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_24.ToString())
            {
                AnzahlZustaende = 24;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_25.ToString())
            {
                AnzahlZustaende = 25;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_26.ToString())
            {
                AnzahlZustaende = 26;
                tableSize = 32;
            }

            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_27.ToString())
            {
                AnzahlZustaende = 27;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_28.ToString())
            {
                AnzahlZustaende = 28;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_29.ToString())
            {
                AnzahlZustaende = 29;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_30.ToString())
            {
                AnzahlZustaende = 30;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_31.ToString())
            {
                AnzahlZustaende = 31;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_32.ToString())
            {
                AnzahlZustaende = 32;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_3.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 3;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_5.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 5;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_8.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_16.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_32.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 1;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            int anz = this.StateNames.Length;
            for (int i = 0; i < Math.Min(names.Length, anz); i++)
            {
                names[i] = this.StateNames[i];
            }
            Hashtable stateMapping = new Hashtable();
            for (int i = 0; i < 32; i++)
            {
                if (!stateMapping.ContainsKey(names[i]))
                    stateMapping.Add(names[i], null);
            }


            if (this.StateMapping != null)
            {
                foreach (ESTWRootHWPortGruppeHWAusgangStateMapping map in this.StateMapping)
                {
                    if (stateMapping.ContainsKey(map.State))
                    {
                        uint value;
                        uint.TryParse(map.Value, out value);
                        stateMapping[map.State] = value;
                    }
                }
            }

            m_defaultValues = wg.GetDefaultValues();

            int i2 = 0;
            for (int i = 0; i < StateNames.Length; i++)
            {
                HwPortStatePanel panel = new HwPortStatePanel();
                panel.Color = panel.BackColor;
                panel.DefaultColors = wg.GetDefaultColors();
                if (m_defaultValues != null && m_defaultValues.Length >= StateNames.Length)
                    panel.DefaultValue = m_defaultValues[i];
                panel.StateName = names[i];
                panel.Bit = this.Bit;
                panel.UsedBits = AnzahlZustaende;
                panel.AnzBits = this.AnzBits;
                ESTWRootWeichengruppeVorzugslage lage = ESTWRootWeichengruppeVorzugslage.undef;
                // Only names that exactly match an ESTWRootWeichengruppeVorzugslage member get
                // their own picture, and all others get undef.
                if (Enum.IsDefined(typeof(ESTWRootWeichengruppeVorzugslage), names[i]))
                    lage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), names[i]);
                // Besides the position, the switch picture also depends on drive count, EKW type
                // and crossing switch type.
                panel.Picture = wg.GetStatePicture(lage, wg.DriveCount, wg.EKWType, wg.CrossingSwitchtype);

                if (stateMapping[names[i]] != null)
                {
                    panel.Value = (uint)stateMapping[names[i]];
                }
                else
                {
                    panel.Value = (uint)i;
                }

                tableLayoutPanel.Controls.Add(panel, 0, i);
                i2++;
                if (i2 >= tableSize)
                    break;
            }


        }

        /// <summary>
        /// Builds one row per signal state. Here a Hauptsperrsignal can change the range, and
        /// mechanical aspects change pictures and defaults.
        /// </summary>
        private void LoadMapping(ESTWRootSignalgruppe sg)
        {
            int AnzahlZustaende = 0;
            int tableSize = 32;
            string[] names = new string[32];
            for (int i = 0; i < 32; i++)
                names[i] = "Zustand " + (i + 1).ToString();

            if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 2;
                tableSize = 4;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_3.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_4.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_5.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_6.ToString())
            {
                AnzahlZustaende = 6;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_7.ToString())
            {
                AnzahlZustaende = 7;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_8.ToString())
            {
                AnzahlZustaende = 8;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_9.ToString())
            {
                AnzahlZustaende = 9;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_10.ToString())
            {
                AnzahlZustaende = 10;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_11.ToString())
            {
                AnzahlZustaende = 11;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_12.ToString())
            {
                AnzahlZustaende = 12;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_13.ToString())
            {
                AnzahlZustaende = 13;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_14.ToString())
            {
                AnzahlZustaende = 14;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_15.ToString())
            {
                AnzahlZustaende = 15;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_16.ToString())
            {
                AnzahlZustaende = 16;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_17.ToString())
            {
                AnzahlZustaende = 17;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_18.ToString())
            {
                AnzahlZustaende = 18;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_19.ToString())
            {
                AnzahlZustaende = 19;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_20.ToString())
            {
                AnzahlZustaende = 20;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_21.ToString())
            {
                AnzahlZustaende = 21;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_22.ToString())
            {
                AnzahlZustaende = 22;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_23.ToString())
            {
                AnzahlZustaende = 23;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_24.ToString())
            {
                AnzahlZustaende = 24;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_25.ToString())
            {
                AnzahlZustaende = 25;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_26.ToString())
            {
                AnzahlZustaende = 26;
                tableSize = 32;
            }

            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_27.ToString())
            {
                AnzahlZustaende = 27;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_28.ToString())
            {
                AnzahlZustaende = 28;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_29.ToString())
            {
                AnzahlZustaende = 29;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_30.ToString())
            {
                AnzahlZustaende = 30;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_31.ToString())
            {
                AnzahlZustaende = 31;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Statisch_Ausgaenge_32.ToString())
            {
                AnzahlZustaende = 32;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_3.ToString())
            {
                // A Hauptsperrsignal gets 3 bits and 8 rows for this range, however few positions
                // the servo has. The same rule applies to Servo_Zustaende_4 and Impuls_Ausgaenge_4
                // below.
                if (sg.Type == ESTWRootSignalgruppeType.Hauptsperrsignal)
                {
                    AnzahlZustaende = 3;
                    tableSize = 8;
                }
                else
                {
                    AnzahlZustaende = 2;
                    tableSize = 3;
                }
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_4.ToString())
            {
                if (sg.Type == ESTWRootSignalgruppeType.Hauptsperrsignal)
                {
                    AnzahlZustaende = 3;
                    tableSize = 8;
                }
                else
                {
                    AnzahlZustaende = 2;
                    tableSize = 4;
                }
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_5.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 5;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_8.ToString())
            {
                AnzahlZustaende = 3;
                tableSize = 8;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_16.ToString())
            {
                AnzahlZustaende = 4;
                tableSize = 16;
            }
            else if (Wertebereich == HWPortWertebereich.Servo_Zustaende_32.ToString())
            {
                AnzahlZustaende = 5;
                tableSize = 32;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_1.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 1;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_2.ToString())
            {
                AnzahlZustaende = 1;
                tableSize = 2;
            }
            else if (Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4.ToString())
            {
                if (sg.Type == ESTWRootSignalgruppeType.Hauptsperrsignal)
                {
                    AnzahlZustaende = 3;
                    tableSize = 8;
                }
                else
                {
                    AnzahlZustaende = 2;
                    tableSize = 4;
                }
            }
            int anz = this.StateNames.Length;
            for (int i = 0; i < Math.Min(names.Length, anz); i++)
            {
                names[i] = this.StateNames[i];
            }
            Hashtable stateMapping = new Hashtable();
            for (int i = 0; i < 32; i++)
            {
                if (!stateMapping.ContainsKey(names[i]))
                    stateMapping.Add(names[i], null);
            }


            if (this.StateMapping != null)
            {
                foreach (ESTWRootHWPortGruppeHWAusgangStateMapping map in this.StateMapping)
                {
                    if (stateMapping.ContainsKey(map.State))
                    {
                        uint value;
                        uint.TryParse(map.Value, out value);
                        stateMapping[map.State] = value;
                    }
                }
            }

            // Signal defaults depend on whether mechanical signal aspects are shown. The checkbox
            // handler fetches them again when that flag changes.
            m_defaultValues = sg.GetDefaultValues(ms_showMechSignalbilder);
            int i2 = 0;
            for (int i = 0; i < this.StateNames.Length; i++)
            {
                HwPortStatePanel panel = new HwPortStatePanel();
                panel.Color = panel.BackColor;
                panel.DefaultColors = sg.GetDefaultColors();
                if (m_defaultValues != null && m_defaultValues.Length >= StateNames.Length)
                    panel.DefaultValue = m_defaultValues[i];
                panel.StateName = names[i];
                panel.Bit = this.Bit;
                panel.UsedBits = AnzahlZustaende;
                panel.AnzBits = this.AnzBits;
                SignalSign begriff = SignalSign.undef;
                // Names that are not exact SignalSign member names get the undef picture.
                if (Enum.IsDefined(typeof(SignalSign), names[i]))
                    begriff = (SignalSign)Enum.Parse(typeof(SignalSign), names[i]);
                // The picture follows the same mechanical-aspect flag as the defaults, so both
                // change together.
                panel.Picture = sg.GetStatePicture(begriff, ms_showMechSignalbilder);

                if (stateMapping[names[i]] != null)
                {
                    panel.Value = (uint)stateMapping[names[i]];
                }
                else
                {
                    panel.Value = (uint)i;
                }

                tableLayoutPanel.Controls.Add(panel, 0, i);
                i2++;
                if (i2 >= tableSize)
                    break;
            }
        }

        private void HWPortStateMapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            List<ESTWRootHWPortGruppeHWAusgangStateMapping> list = new List<ESTWRootHWPortGruppeHWAusgangStateMapping>();
            // FormClosing runs for OK, Cancel and the window close box alike. StateMapping is
            // rebuilt from the panels every time, so only DialogResult tells the caller whether to
            // keep it.
            int panelCount = this.tableLayoutPanel.Controls.Count;
            for (int i = 0; i < panelCount; i++)
            {
                if (this.tableLayoutPanel.Controls[index: i] is HwPortStatePanel panel)
                {
                    ESTWRootHWPortGruppeHWAusgangStateMapping map = new ESTWRootHWPortGruppeHWAusgangStateMapping();
                    map.State = panel.StateName;
                    map.Value = panel.Value.ToString();
                    list.Add(map);
                }
            }
            // Only states that got a row are written back. Saved entries for names beyond
            // tableSize, or for names not in StateNames, are not carried over. If no rows were
            // built, the result is an empty array.
            this.StateMapping = list.ToArray();
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            if (m_defaultValues != null)
            {
                // Only rows that have a default entry are reset. Relay block groups have no
                // defaults, so for them the button does nothing.
                int panelCount = Math.Min(m_defaultValues.Length, this.tableLayoutPanel.Controls.Count);
                for (int i = 0; i < panelCount; i++)
                {
                    if (this.tableLayoutPanel.Controls[index: i] is HwPortStatePanel panel)
                    {
                        panel.UseDefaultValue();
                    }
                }
            }
        }

        private void checkBoxMech_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled guard skips the programmatic Checked assignment made in
            // HWPortStateMapping_Load. Only user clicks get past it.
            if (checkBoxMech.Enabled)
            {
                // The flag is static, so the choice carries over to every later dialog in the same
                // process and seeds the checkbox on the next load.
                ms_showMechSignalbilder = checkBoxMech.Checked;
                // The cast assumes a signal group. The checkbox is made visible only in the
                // signal-group branch of HWPortStateMapping_Load.
                ESTWRootSignalgruppe sg = (ESTWRootSignalgruppe)this.RefObject;
                m_defaultValues = sg.GetDefaultValues(ms_showMechSignalbilder);

                int anzControls = tableLayoutPanel.Controls.Count;
                for (int i = 0; i < anzControls; i++)
                {
                    HwPortStatePanel panel = tableLayoutPanel.Controls[index: i] as HwPortStatePanel;
                    if (panel != null)
                    {
                        // As on load, names that are not SignalSign member names, such as a
                        // "Zustand N" placeholder, get the undef picture.
                        SignalSign begriff = SignalSign.undef;
                        if (Enum.IsDefined(typeof(SignalSign), panel.StateName))
                            begriff = (SignalSign)Enum.Parse(typeof(SignalSign), panel.StateName);
                        panel.Picture = sg.GetStatePicture(begriff, ms_showMechSignalbilder);
                        // The default array is indexed by control position. It must have at least
                        // as many entries as there are panels, or this throws
                        // IndexOutOfRangeException.
                        panel.DefaultValue = m_defaultValues[i];
                        panel.UpdatePicture();
                        // Toggling the checkbox overwrites every value the user typed with the new
                        // defaults, not just the pictures.
                        panel.UseDefaultValue();
                    }
                }
            }
        }
    }
}
