/*
 * Defines an event-argument type that carries one on/off blink flag. It also defines a black strip
 * control that shows a white "BSA:" caption followed by a row of fixed-text labels coloured lime,
 * orange-red and yellow. The control holds one BsaValues instance, which is created with it, can
 * be replaced through BsaValue, and is owned by the control. The constructor builds the labels
 * through InitializeComponent, and nothing here changes their text or colours afterwards. A flag
 * guards disposal so the labels, the value and the base resources are released once.
 */
using System;
using ESTW.ClientServerInterfaces;
using System.ComponentModel;

using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using System.Security.Policy;

namespace ESTW
{
	/// <summary>
	/// Summary description for BlinkEventArgs.
	/// </summary>
	public class BlinkEventArgs : EventArgs
	{
		private bool m_bBlinkStateOn;

		public BlinkEventArgs(bool bBlinkStateOn)
		{
			BlinkStateOn = bBlinkStateOn;
		}

		public bool BlinkStateOn
		{
			get { return m_bBlinkStateOn; }
			set { m_bBlinkStateOn = value; }
		}
	}

	/// <summary>
	/// Summary description for BsaTextFeld.
	/// </summary>
	public class BsaTextFeld : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set before anything is released, so a repeated or re-entrant Dispose call through either
		/// overload does nothing.
		/// </summary>
		protected bool m_bDisposed;
		public System.Windows.Forms.Label labelBSA_EG;
		public System.Windows.Forms.Label labelBSA_SF;
		public System.Windows.Forms.Label labelBSA_WL;
		public System.Windows.Forms.Label labelBSA_WS;
		public System.Windows.Forms.Label labelBSA_SS;
		public System.Windows.Forms.Label labelBSA_BUE;
		public System.Windows.Forms.Label labelBSA_DS;
		public System.Windows.Forms.Label labelBSA_GN;
		public System.Windows.Forms.Label labelBSA_SN;
		public System.Windows.Forms.Label labelBSA_LS;
		public System.Windows.Forms.Label labelBSA_SB;
		public System.Windows.Forms.Label labelBSA_EV;
		public System.Windows.Forms.Label labelBSA_ZL;
		public System.Windows.Forms.Label labelBSA_TA;
		public System.Windows.Forms.Label labelBSA;

		/// <summary>
		/// Created eagerly, so BsaValue returns a live instance until disposal or a null
		/// assignment.
		/// </summary>
		protected BsaValues m_bsaValue = new BsaValues();

		public BsaTextFeld()
		{
			InitializeComponent();
		}

		#region Eigenschaften
		public BsaValues BsaValue
		{
			get { return m_bsaValue; }
			set
			{
				// The outgoing value is disposed before the new one is stored, so the control owns
				// whatever is assigned; a caller must not keep using the old instance. Assigning
				// the instance already held leaves it undisposed. Null is
				// accepted and skipped.
				if (!ReferenceEquals(m_bsaValue, value)) m_bsaValue?.Dispose();
				m_bsaValue = value;
			}
		}
		#endregion Eigenschaften

		#region Verwendete freie Resourcen wieder freigeben

		/// <summary>
		/// Labels are disposed whether disposing is true or false. The field is nulled afterwards,
		/// so BsaValue then returns null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
				m_bDisposed = true;
				labelBSA_EG.Dispose();
				labelBSA_SF.Dispose();
				labelBSA_WL.Dispose();
				labelBSA_WS.Dispose();
				labelBSA_SS.Dispose();
				labelBSA_BUE.Dispose();
				labelBSA_DS.Dispose();
				labelBSA_GN.Dispose();
				labelBSA_SN.Dispose();
				labelBSA_LS.Dispose();
				labelBSA_SB.Dispose();
				labelBSA_EV.Dispose();
				labelBSA_ZL.Dispose();
				labelBSA_TA.Dispose();
				labelBSA.Dispose();
				if (m_bsaValue != null) { m_bsaValue.Dispose(); m_bsaValue = null; }
				
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Hides Control.Dispose only for calls through a BsaTextFeld-typed reference; other paths
		/// still reach the virtual overload above.
		/// </summary>
		public new void Dispose()
		{
			if (!m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		#endregion
		
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelBSA_EG = new System.Windows.Forms.Label();
			this.labelBSA_SF = new System.Windows.Forms.Label();
			this.labelBSA_WL = new System.Windows.Forms.Label();
			this.labelBSA_WS = new System.Windows.Forms.Label();
			this.labelBSA_SS = new System.Windows.Forms.Label();
			this.labelBSA_BUE = new System.Windows.Forms.Label();
			this.labelBSA_DS = new System.Windows.Forms.Label();
			this.labelBSA_GN = new System.Windows.Forms.Label();
			this.labelBSA_SN = new System.Windows.Forms.Label();
			this.labelBSA_LS = new System.Windows.Forms.Label();
			this.labelBSA_SB = new System.Windows.Forms.Label();
			this.labelBSA_EV = new System.Windows.Forms.Label();
			this.labelBSA_ZL = new System.Windows.Forms.Label();
			this.labelBSA_TA = new System.Windows.Forms.Label();
			this.labelBSA = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelBSA_EG
			// 
			this.labelBSA_EG.AutoSize = true;
			this.labelBSA_EG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_EG.ForeColor = System.Drawing.Color.Yellow;
			this.labelBSA_EG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_EG.Location = new System.Drawing.Point(407, 6);
			this.labelBSA_EG.Name = "labelBSA_EG";
			this.labelBSA_EG.Size = new System.Drawing.Size(22, 13);
			this.labelBSA_EG.TabIndex = 84;
			this.labelBSA_EG.Text = "EG";
			// 
			// labelBSA_SF
			// 
			this.labelBSA_SF.AutoSize = true;
			this.labelBSA_SF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_SF.ForeColor = System.Drawing.Color.Yellow;
			this.labelBSA_SF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_SF.Location = new System.Drawing.Point(381, 6);
			this.labelBSA_SF.Name = "labelBSA_SF";
			this.labelBSA_SF.Size = new System.Drawing.Size(20, 13);
			this.labelBSA_SF.TabIndex = 83;
			this.labelBSA_SF.Text = "SF";
			// 
			// labelBSA_WL
			// 
			this.labelBSA_WL.AutoSize = true;
			this.labelBSA_WL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_WL.ForeColor = System.Drawing.Color.Yellow;
			this.labelBSA_WL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_WL.Location = new System.Drawing.Point(351, 6);
			this.labelBSA_WL.Name = "labelBSA_WL";
			this.labelBSA_WL.Size = new System.Drawing.Size(24, 13);
			this.labelBSA_WL.TabIndex = 82;
			this.labelBSA_WL.Text = "WL";
			// 
			// labelBSA_WS
			// 
			this.labelBSA_WS.AutoSize = true;
			this.labelBSA_WS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_WS.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_WS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_WS.Location = new System.Drawing.Point(320, 6);
			this.labelBSA_WS.Name = "labelBSA_WS";
			this.labelBSA_WS.Size = new System.Drawing.Size(25, 13);
			this.labelBSA_WS.TabIndex = 81;
			this.labelBSA_WS.Text = "WS";
			// 
			// labelBSA_SS
			// 
			this.labelBSA_SS.AutoSize = true;
			this.labelBSA_SS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_SS.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_SS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_SS.Location = new System.Drawing.Point(293, 6);
			this.labelBSA_SS.Name = "labelBSA_SS";
			this.labelBSA_SS.Size = new System.Drawing.Size(21, 13);
			this.labelBSA_SS.TabIndex = 80;
			this.labelBSA_SS.Text = "SS";
			// 
			// labelBSA_BUE
			// 
			this.labelBSA_BUE.AutoSize = true;
			this.labelBSA_BUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_BUE.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_BUE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_BUE.Location = new System.Drawing.Point(265, 6);
			this.labelBSA_BUE.Name = "labelBSA_BUE";
			this.labelBSA_BUE.Size = new System.Drawing.Size(22, 13);
			this.labelBSA_BUE.TabIndex = 79;
			this.labelBSA_BUE.Text = "BÜ";
			// 
			// labelBSA_DS
			// 
			this.labelBSA_DS.AutoSize = true;
			this.labelBSA_DS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_DS.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_DS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_DS.Location = new System.Drawing.Point(237, 6);
			this.labelBSA_DS.Name = "labelBSA_DS";
			this.labelBSA_DS.Size = new System.Drawing.Size(22, 13);
			this.labelBSA_DS.TabIndex = 78;
			this.labelBSA_DS.Text = "DS";
			// 
			// labelBSA_GN
			// 
			this.labelBSA_GN.AutoSize = true;
			this.labelBSA_GN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_GN.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_GN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_GN.Location = new System.Drawing.Point(208, 6);
			this.labelBSA_GN.Name = "labelBSA_GN";
			this.labelBSA_GN.Size = new System.Drawing.Size(23, 13);
			this.labelBSA_GN.TabIndex = 77;
			this.labelBSA_GN.Text = "GN";
			// 
			// labelBSA_SN
			// 
			this.labelBSA_SN.AutoSize = true;
			this.labelBSA_SN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_SN.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_SN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_SN.Location = new System.Drawing.Point(180, 6);
			this.labelBSA_SN.Name = "labelBSA_SN";
			this.labelBSA_SN.Size = new System.Drawing.Size(22, 13);
			this.labelBSA_SN.TabIndex = 76;
			this.labelBSA_SN.Text = "SN";
			// 
			// labelBSA_LS
			// 
			this.labelBSA_LS.AutoSize = true;
			this.labelBSA_LS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_LS.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelBSA_LS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_LS.Location = new System.Drawing.Point(154, 6);
			this.labelBSA_LS.Name = "labelBSA_LS";
			this.labelBSA_LS.Size = new System.Drawing.Size(20, 13);
			this.labelBSA_LS.TabIndex = 75;
			this.labelBSA_LS.Text = "LS";
			// 
			// labelBSA_SB
			// 
			this.labelBSA_SB.AutoSize = true;
			this.labelBSA_SB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_SB.ForeColor = System.Drawing.Color.Lime;
			this.labelBSA_SB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_SB.Location = new System.Drawing.Point(127, 6);
			this.labelBSA_SB.Name = "labelBSA_SB";
			this.labelBSA_SB.Size = new System.Drawing.Size(21, 13);
			this.labelBSA_SB.TabIndex = 74;
			this.labelBSA_SB.Text = "SB";
			// 
			// labelBSA_EV
			// 
			this.labelBSA_EV.AutoSize = true;
			this.labelBSA_EV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_EV.ForeColor = System.Drawing.Color.Lime;
			this.labelBSA_EV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_EV.Location = new System.Drawing.Point(100, 6);
			this.labelBSA_EV.Name = "labelBSA_EV";
			this.labelBSA_EV.Size = new System.Drawing.Size(21, 13);
			this.labelBSA_EV.TabIndex = 73;
			this.labelBSA_EV.Text = "EV";
			// 
			// labelBSA_ZL
			// 
			this.labelBSA_ZL.AutoSize = true;
			this.labelBSA_ZL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_ZL.ForeColor = System.Drawing.Color.Lime;
			this.labelBSA_ZL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_ZL.Location = new System.Drawing.Point(74, 6);
			this.labelBSA_ZL.Name = "labelBSA_ZL";
			this.labelBSA_ZL.Size = new System.Drawing.Size(20, 13);
			this.labelBSA_ZL.TabIndex = 72;
			this.labelBSA_ZL.Text = "ZL";
			// 
			// labelBSA_TA
			// 
			this.labelBSA_TA.AutoSize = true;
			this.labelBSA_TA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA_TA.ForeColor = System.Drawing.Color.Lime;
			this.labelBSA_TA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA_TA.Location = new System.Drawing.Point(47, 6);
			this.labelBSA_TA.Name = "labelBSA_TA";
			this.labelBSA_TA.Size = new System.Drawing.Size(20, 13);
			this.labelBSA_TA.TabIndex = 71;
			this.labelBSA_TA.Text = "T1";
			// 
			// labelBSA
			// 
			this.labelBSA.AutoSize = true;
			this.labelBSA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelBSA.ForeColor = System.Drawing.Color.White;
			this.labelBSA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBSA.Location = new System.Drawing.Point(6, 6);
			this.labelBSA.Name = "labelBSA";
			this.labelBSA.Size = new System.Drawing.Size(31, 13);
			this.labelBSA.TabIndex = 70;
			this.labelBSA.Text = "BSA:";
			// 
			// BsaTextFeld
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.labelBSA_EG);
			this.Controls.Add(this.labelBSA_SF);
			this.Controls.Add(this.labelBSA_WL);
			this.Controls.Add(this.labelBSA_WS);
			this.Controls.Add(this.labelBSA_SS);
			this.Controls.Add(this.labelBSA_BUE);
			this.Controls.Add(this.labelBSA_DS);
			this.Controls.Add(this.labelBSA_GN);
			this.Controls.Add(this.labelBSA_SN);
			this.Controls.Add(this.labelBSA_LS);
			this.Controls.Add(this.labelBSA_SB);
			this.Controls.Add(this.labelBSA_EV);
			this.Controls.Add(this.labelBSA_ZL);
			this.Controls.Add(this.labelBSA_TA);
			this.Controls.Add(this.labelBSA);
			this.Name = "BsaTextFeld";
			this.Size = new System.Drawing.Size(434, 22);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
