/*
 * A dialog for choosing one train from a tile list of pictures and a new location off the layout,
 * which it reports as a comma-separated command string through the OKDatenUebernahme callback.
 * ZugnummernSymbolNames must be set before Load runs, since Load iterates it to build one list
 * item per name, in array order. The OK handler maps the selected item's index straight into
 * ZugnummernIds, so both arrays are treated as parallel. FindSymbolFilePathName supplies each
 * picture by probing a fixed series of folders under the startup path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;

namespace ESTW;

public class ZugPositionLoeschen : Form
{
	private string[] m_ZugnummernIds;

	private string[] m_ZugnummernSymbolNames;

	/// <summary>
	/// Receives the finished command string; while it is null, OK only hides the dialog.
	/// </summary>
	public Action<string> OKDatenUebernahme;

	private Button buttonCancel;

	private Button buttonOK;

	private GroupBox groupBoxStandort;

	private Label label1;

	private RadioButton radioButtonReparaturHersteller;

	private RadioButton radioButtonReparaturEigen;

	private RadioButton radioButtonVerliehen;

	private RadioButton radioButtonVitrine;

	private RadioButton radioButtonSchachtel;

	private RadioButton radioButtonFahrzeugpool;

	private RadioButton radioButtonPaternoster;

	private GroupBox groupBoxZugAuswahl;

	private ListView listViewZugAuswahl;

	private ImageList imageList1;

	private IContainer components = null;

	public string[] ZugnummernIds
	{
		get
		{
			return m_ZugnummernIds;
		}
		set
		{
			m_ZugnummernIds = value;
		}
	}

	public string[] ZugnummernSymbolNames
	{
		get
		{
			return m_ZugnummernSymbolNames;
		}
		set
		{
			m_ZugnummernSymbolNames = value;
		}
	}

	public ZugPositionLoeschen()
	{
		InitializeComponent();
	}

	private void buttonOK_Click(object sender, EventArgs e)
	{
		// Hide rather than Close, so the instance stays alive and can be shown again by its owner.
		Hide();
		// -1 means no selection; MultiSelect is false, so at most one item can be selected.
		int zugNummernIdsIndex = ((listViewZugAuswahl.SelectedItems.Count > 0) ? listViewZugAuswahl.SelectedItems[0].Index : (-1));
		// Fahrzeugpool is the default if no radio button is checked; the designer also starts with
		// Fahrzeugpool checked.
		string standortInfo = StandortType.Fahrzeugpool.ToString();
		if (radioButtonReparaturEigen.Checked)
		{
			standortInfo = StandortType.Reparatur_Eigen.ToString();
		}
		else if (radioButtonReparaturHersteller.Checked)
		{
			standortInfo = StandortType.Reparatur_Hersteller.ToString();
		}
		else if (radioButtonSchachtel.Checked)
		{
			standortInfo = StandortType.Schachtel.ToString();
		}
		else if (radioButtonVerliehen.Checked)
		{
			standortInfo = StandortType.Verliehen.ToString();
		}
		else if (radioButtonVitrine.Checked)
		{
			standortInfo = StandortType.Vitrine.ToString();
		}
		else if (radioButtonFahrzeugpool.Checked)
		{
			standortInfo = StandortType.Fahrzeugpool.ToString();
		}
		else if (radioButtonPaternoster.Checked)
		{
			standortInfo = StandortType.Paternoster.ToString();
		}
		// The index comes from the list, which was built from the symbol names, so it is checked
		// against ZugnummernIds. For example, with item 1 selected, ids {"A","B"} and Vitrine
		// checked, this sends "ZPOS,LOE,B,Vitrine".
		if (OKDatenUebernahme != null && zugNummernIdsIndex >= 0 && zugNummernIdsIndex < ZugnummernIds.Length)
		{
			OKDatenUebernahme("ZPOS,LOE," + ZugnummernIds[zugNummernIdsIndex] + "," + standortInfo);
		}
		else if (OKDatenUebernahme != null)
		{
			// Without a usable index the message is still sent, with literal text where the id
			// would be.
			OKDatenUebernahme("ZPOS,LOE,ZugnummernId???," + standortInfo);
		}
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		Hide();
	}

	private void ZugPositionLoeschen_Load(object sender, EventArgs e)
	{
		// Both collections are cleared so that image j and list item j stay paired one to one.
		imageList1.Images.Clear();
		listViewZugAuswahl.Items.Clear();
		foreach (string symbolname in m_ZugnummernSymbolNames)
		{
			string picPathName = FindSymbolFilePathName(symbolname);
			if (picPathName != null)
			{
				imageList1.Images.Add(Image.FromFile(picPathName));
			}
			else
			{
				// A built-in image stands in for a missing file so that each name still yields
				// exactly one image and the indices stay aligned.
				imageList1.Images.Add(Properties.Resources.KeineZugDaten);
			}
		}
		for (int j = 0; j < imageList1.Images.Count; j++)
		{
			ListViewItem item = new ListViewItem
			{
				ImageIndex = j
			};
			listViewZugAuswahl.Items.Add(item);
		}
		if (listViewZugAuswahl.Items.Count > 0)
		{
			// Preselects the first train so that OK has an index even if the user clicks nothing.
			listViewZugAuswahl.Items[0].Selected = true;
		}
	}

	/// <summary>
	/// Tries the folders in the order shown and returns the first path that exists, or null if the
	/// file is in none of them. A file of the same name in an earlier folder wins.
	/// </summary>
	private string FindSymbolFilePathName(string filename)
	{
		string pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DampfTfz\\" + filename);
		bool isok = File.Exists(pathname);
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DieselTfz\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTfz\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTriebkoepfe\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\RangierTfz\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\SonderTfz\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Strassenbahn\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Triebwagen\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\GepaeckPostHeizwagen\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Gueterwagen\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Personenwagen\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\SonderfahrzeugeAntriebslos\\" + filename);
			isok = File.Exists(pathname);
		}
		if (!isok)
		{
			pathname = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Steuerwagen\\" + filename);
			isok = File.Exists(pathname);
		}
		if (isok)
		{
			return pathname;
		}
		return null;
	}

	/// <summary>
	/// Disposing components also disposes imageList1, which was created with that container.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.buttonOK = new System.Windows.Forms.Button();
		this.groupBoxStandort = new System.Windows.Forms.GroupBox();
		this.radioButtonReparaturHersteller = new System.Windows.Forms.RadioButton();
		this.radioButtonReparaturEigen = new System.Windows.Forms.RadioButton();
		this.radioButtonVerliehen = new System.Windows.Forms.RadioButton();
		this.radioButtonVitrine = new System.Windows.Forms.RadioButton();
		this.radioButtonFahrzeugpool = new System.Windows.Forms.RadioButton();
		this.radioButtonPaternoster = new System.Windows.Forms.RadioButton();
		this.radioButtonSchachtel = new System.Windows.Forms.RadioButton();
		this.label1 = new System.Windows.Forms.Label();
		this.groupBoxZugAuswahl = new System.Windows.Forms.GroupBox();
		this.listViewZugAuswahl = new System.Windows.Forms.ListView();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.groupBoxStandort.SuspendLayout();
		this.groupBoxZugAuswahl.SuspendLayout();
		base.SuspendLayout();
		this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(496, 62);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(90, 35);
		this.buttonCancel.TabIndex = 2;
		this.buttonCancel.Text = "Abbrechen";
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
		this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOK.Location = new System.Drawing.Point(496, 12);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(90, 35);
		this.buttonOK.TabIndex = 3;
		this.buttonOK.Text = "Übernehmen";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(buttonOK_Click);
		this.groupBoxStandort.Controls.Add(this.radioButtonReparaturHersteller);
		this.groupBoxStandort.Controls.Add(this.radioButtonReparaturEigen);
		this.groupBoxStandort.Controls.Add(this.radioButtonVerliehen);
		this.groupBoxStandort.Controls.Add(this.radioButtonVitrine);
		this.groupBoxStandort.Controls.Add(this.radioButtonFahrzeugpool);
		this.groupBoxStandort.Controls.Add(this.radioButtonPaternoster);
		this.groupBoxStandort.Controls.Add(this.radioButtonSchachtel);
		this.groupBoxStandort.Location = new System.Drawing.Point(12, 291);
		this.groupBoxStandort.Name = "groupBoxStandort";
		this.groupBoxStandort.Size = new System.Drawing.Size(393, 110);
		this.groupBoxStandort.TabIndex = 10;
		this.groupBoxStandort.TabStop = false;
		this.groupBoxStandort.Text = "Neuer Standort (Nicht auf der Anlage):";
		this.radioButtonReparaturHersteller.AutoSize = true;
		this.radioButtonReparaturHersteller.ForeColor = System.Drawing.Color.Red;
		this.radioButtonReparaturHersteller.Location = new System.Drawing.Point(192, 64);
		this.radioButtonReparaturHersteller.Name = "radioButtonReparaturHersteller";
		this.radioButtonReparaturHersteller.Size = new System.Drawing.Size(119, 17);
		this.radioButtonReparaturHersteller.TabIndex = 9;
		this.radioButtonReparaturHersteller.Text = "Reparatur Hersteller";
		this.radioButtonReparaturHersteller.UseVisualStyleBackColor = true;
		this.radioButtonReparaturEigen.AutoSize = true;
		this.radioButtonReparaturEigen.ForeColor = System.Drawing.Color.Red;
		this.radioButtonReparaturEigen.Location = new System.Drawing.Point(192, 41);
		this.radioButtonReparaturEigen.Name = "radioButtonReparaturEigen";
		this.radioButtonReparaturEigen.Size = new System.Drawing.Size(102, 17);
		this.radioButtonReparaturEigen.TabIndex = 9;
		this.radioButtonReparaturEigen.Text = "Reparatur Eigen";
		this.radioButtonReparaturEigen.UseVisualStyleBackColor = true;
		this.radioButtonVerliehen.AutoSize = true;
		this.radioButtonVerliehen.ForeColor = System.Drawing.Color.Red;
		this.radioButtonVerliehen.Location = new System.Drawing.Point(19, 87);
		this.radioButtonVerliehen.Name = "radioButtonVerliehen";
		this.radioButtonVerliehen.Size = new System.Drawing.Size(69, 17);
		this.radioButtonVerliehen.TabIndex = 9;
		this.radioButtonVerliehen.Text = "Verliehen";
		this.radioButtonVerliehen.UseVisualStyleBackColor = true;
		this.radioButtonVitrine.AutoSize = true;
		this.radioButtonVitrine.ForeColor = System.Drawing.Color.Red;
		this.radioButtonVitrine.Location = new System.Drawing.Point(19, 64);
		this.radioButtonVitrine.Name = "radioButtonVitrine";
		this.radioButtonVitrine.Size = new System.Drawing.Size(54, 17);
		this.radioButtonVitrine.TabIndex = 9;
		this.radioButtonVitrine.Text = "Vitrine";
		this.radioButtonVitrine.UseVisualStyleBackColor = true;
		this.radioButtonFahrzeugpool.AutoSize = true;
		this.radioButtonFahrzeugpool.Checked = true;
		this.radioButtonFahrzeugpool.ForeColor = System.Drawing.Color.Red;
		this.radioButtonFahrzeugpool.Location = new System.Drawing.Point(19, 18);
		this.radioButtonFahrzeugpool.Name = "radioButtonFahrzeugpool";
		this.radioButtonFahrzeugpool.Size = new System.Drawing.Size(89, 17);
		this.radioButtonFahrzeugpool.TabIndex = 9;
		this.radioButtonFahrzeugpool.TabStop = true;
		this.radioButtonFahrzeugpool.Text = "Fahrzeugpool";
		this.radioButtonFahrzeugpool.UseVisualStyleBackColor = true;
		this.radioButtonPaternoster.AutoSize = true;
		this.radioButtonPaternoster.ForeColor = System.Drawing.Color.Red;
		this.radioButtonPaternoster.Location = new System.Drawing.Point(192, 18);
		this.radioButtonPaternoster.Name = "radioButtonPaternoster";
		this.radioButtonPaternoster.Size = new System.Drawing.Size(79, 17);
		this.radioButtonPaternoster.TabIndex = 9;
		this.radioButtonPaternoster.Text = "Paternoster";
		this.radioButtonPaternoster.UseVisualStyleBackColor = true;
		this.radioButtonSchachtel.AutoSize = true;
		this.radioButtonSchachtel.ForeColor = System.Drawing.Color.Red;
		this.radioButtonSchachtel.Location = new System.Drawing.Point(19, 41);
		this.radioButtonSchachtel.Name = "radioButtonSchachtel";
		this.radioButtonSchachtel.Size = new System.Drawing.Size(73, 17);
		this.radioButtonSchachtel.TabIndex = 9;
		this.radioButtonSchachtel.Text = "Schachtel";
		this.radioButtonSchachtel.UseVisualStyleBackColor = true;
		this.label1.AutoSize = true;
		this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label1.ForeColor = System.Drawing.Color.Blue;
		this.label1.Location = new System.Drawing.Point(12, 260);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(393, 18);
		this.label1.TabIndex = 11;
		this.label1.Text = "Mit dem Löschen der Zugposition ändert sich der Standort.";
		this.groupBoxZugAuswahl.Controls.Add(this.listViewZugAuswahl);
		this.groupBoxZugAuswahl.Location = new System.Drawing.Point(12, 12);
		this.groupBoxZugAuswahl.Name = "groupBoxZugAuswahl";
		this.groupBoxZugAuswahl.Size = new System.Drawing.Size(470, 233);
		this.groupBoxZugAuswahl.TabIndex = 14;
		this.groupBoxZugAuswahl.TabStop = false;
		this.groupBoxZugAuswahl.Text = "Zug auswählen (falls mehrere Züge im Gleis)";
		this.listViewZugAuswahl.FullRowSelect = true;
		this.listViewZugAuswahl.HideSelection = false;
		this.listViewZugAuswahl.LargeImageList = this.imageList1;
		this.listViewZugAuswahl.Location = new System.Drawing.Point(6, 19);
		this.listViewZugAuswahl.MultiSelect = false;
		this.listViewZugAuswahl.Name = "listViewZugAuswahl";
		this.listViewZugAuswahl.ShowGroups = false;
		this.listViewZugAuswahl.Size = new System.Drawing.Size(458, 208);
		this.listViewZugAuswahl.TabIndex = 0;
		this.listViewZugAuswahl.UseCompatibleStateImageBehavior = false;
		this.listViewZugAuswahl.View = System.Windows.Forms.View.Tile;
		this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.imageList1.ImageSize = new System.Drawing.Size(256, 58);
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(598, 412);
		base.ControlBox = false;
		base.Controls.Add(this.groupBoxZugAuswahl);
		base.Controls.Add(this.label1);
		base.Controls.Add(this.groupBoxStandort);
		base.Controls.Add(this.buttonCancel);
		base.Controls.Add(this.buttonOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Name = "ZugPositionLoeschen";
		this.Text = "Zugposition löschen";
		base.Load += new System.EventHandler(ZugPositionLoeschen_Load);
		this.groupBoxStandort.ResumeLayout(false);
		this.groupBoxStandort.PerformLayout();
		this.groupBoxZugAuswahl.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
