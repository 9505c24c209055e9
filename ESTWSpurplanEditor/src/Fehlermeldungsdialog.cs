/*
 * Resizable window titled Fehlerhafte ESTW-Datei that shows the given text lines in one
 * borderless, multiline text box filling the whole client area, with both scroll bars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	[System.Diagnostics.DebuggerDisplay("Fehlermeldungsdialog")]
	public class Fehlermeldungsdialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.IContainer components = null;

		public Fehlermeldungsdialog(string[] textlines)
		{
			// Null is rejected before any control is built; an empty array is accepted and just
			// leaves the box empty.
			if (textlines == null){throw new ArgumentNullException("textlines","must be not NULL");}
			InitializeComponent();

			textBox1.Lines = textlines;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.MaxLength = 2000000;
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(592, 410);
			this.textBox1.TabIndex = 0;
			// 
			// Fehlermeldungsdialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(592, 410);
			this.Controls.Add(this.textBox1);
			this.Name = "Fehlermeldungsdialog";
			this.Text = "Fehlerhafte ESTW-Datei";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
