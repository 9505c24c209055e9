using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FahrstrWizardLibrary.Windows.Forms
{
	/// <summary>
	/// The navigation buttons a page enables through FahrstrWizardForm.SetWizardButtons.
	/// Cancel is always enabled. Finish applies the results, which only the last page does.
	/// The combined names are those the pages use, each meaning what its page needs.
	/// </summary>
	[Flags]
	public enum WizardButton
	{
		Back = 1,
		Next = 2,
		Finish = 4,
		/// <summary>Back and Next (page 11, like Back | Next on the other search pages).</summary>
		Both = Back | Next,
		/// <summary>Only Back (page 6 while nothing is chosen).</summary>
		BackButton = Back,
		/// <summary>Every button page 6 uses once a choice is made: Back and Next.</summary>
		AllButtons = Back | Next,
		/// <summary>Page 8: Back, and Next on towards the flank protection or the finish page.</summary>
		NextFinish = Back | Next
	}

	/// <summary>
	/// The wizard window: shows one page at a time above the Back, Next, Cancel and Finish
	/// buttons. Next shows the page whose Name the current page's OnWizardNext returns, Back the
	/// page OnWizardBack names (by default the one shown before). A returned empty name or the
	/// page's own name keeps the current page.
	/// </summary>
	public class FahrstrWizardForm : Form
	{
		protected Button m_backButton;
		protected Button m_nextButton;
		protected Button m_cancelButton;
		protected Button m_finishButton;
		private Label m_buttonSeparator;

		private FahrstrWizardPage m_activePage;
		private readonly List<FahrstrWizardPage> m_history = new List<FahrstrWizardPage>();
		private bool m_bClosedByButton;

		public FahrstrWizardForm()
		{
			this.m_backButton = CreateButton("< &Zurück", 328);
			this.m_nextButton = CreateButton("&Weiter >", 406);
			this.m_cancelButton = CreateButton("Abbrechen", 547);
			this.m_finishButton = CreateButton("Ergebnis übernehmen", 12);
			this.m_finishButton.Width = 130;
			this.m_buttonSeparator = new Label();
			this.m_buttonSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.m_buttonSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			this.m_buttonSeparator.Bounds = new Rectangle(0, 410, 634, 2);

			// Subscribed here, before a derived form adds its own handlers, so the page's
			// OnWizardCancel and OnWizardFinish run before the derived form closes.
			this.m_backButton.Click += new EventHandler(this.m_backButton_Click);
			this.m_nextButton.Click += new EventHandler(this.m_nextButton_Click);
			this.m_cancelButton.Click += new EventHandler(this.m_wizardCancelButton_Click);
			this.m_finishButton.Click += new EventHandler(this.m_wizardFinishButton_Click);

			this.ClientSize = new Size(634, 455);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.CancelButton = this.m_cancelButton;
			this.Controls.AddRange(new Control[] { this.m_buttonSeparator, this.m_backButton, this.m_nextButton, this.m_cancelButton, this.m_finishButton });
			SetWizardButtons(WizardButton.Next);
		}

		private static Button CreateButton(string text, int x)
		{
			Button button = new Button();
			button.Text = text;
			button.Bounds = new Rectangle(x, 420, 75, 23);
			button.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			button.UseVisualStyleBackColor = true;
			return button;
		}

		/// <summary>
		/// Set by the pages when an earlier entry was changed after later pages stored data.
		/// </summary>
		public virtual bool ChangesDetected
		{
			get { return m_bChangesDetected; }
			set { m_bChangesDetected = value; }
		}
		private bool m_bChangesDetected;

		/// <summary>
		/// Enables the buttons named by the flags and disables the others; Cancel stays enabled.
		/// </summary>
		public void SetWizardButtons(WizardButton buttons)
		{
			this.m_backButton.Enabled = (buttons & WizardButton.Back) != 0;
			this.m_nextButton.Enabled = (buttons & WizardButton.Next) != 0;
			this.m_finishButton.Enabled = (buttons & WizardButton.Finish) != 0;
			this.AcceptButton = this.m_nextButton.Enabled ? this.m_nextButton : (this.m_finishButton.Enabled ? this.m_finishButton : null);
		}

		/// <summary>The pages in the order they were added.</summary>
		internal List<FahrstrWizardPage> Pages
		{
			get
			{
				List<FahrstrWizardPage> pages = new List<FahrstrWizardPage>();
				foreach (Control c in this.Controls)
				{
					if (c is FahrstrWizardPage)
						pages.Add((FahrstrWizardPage)c);
				}
				return pages;
			}
		}

		/// <summary>The page shown before the current one, or null on the first page.</summary>
		internal FahrstrWizardPage PreviousPage
		{
			get { return m_history.Count > 0 ? m_history[m_history.Count - 1] : null; }
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is FahrstrWizardPage)
			{
				e.Control.Visible = false;
				e.Control.Bounds = new Rectangle(0, 0, this.ClientSize.Width, this.m_buttonSeparator.Top);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			List<FahrstrWizardPage> pages = this.Pages;
			if (m_activePage == null && pages.Count > 0)
				ActivatePage(pages[0], FahrstrWizardPage.NavigationDirection.Forward);
		}

		/// <summary>
		/// Shows the page when its OnSetActive accepts; otherwise the current page stays.
		/// </summary>
		private bool ActivatePage(FahrstrWizardPage page, FahrstrWizardPage.NavigationDirection direction)
		{
			FahrstrWizardPage oldPage = m_activePage;
			m_activePage = page;
			SetWizardButtons(m_history.Count > 0 ? WizardButton.Back | WizardButton.Next : WizardButton.Next);
			// Entered forward, a page starts afresh (lists refilled, stored values forgotten); entered back, it keeps them.
			if (direction == FahrstrWizardPage.NavigationDirection.Forward)
				page.ResetContents();
			if (!page.SetActive(direction))
			{
				m_activePage = oldPage;
				return false;
			}
			page.Bounds = new Rectangle(0, 0, this.ClientSize.Width, this.m_buttonSeparator.Top);
			page.Visible = true;
			page.BringToFront();
			if (oldPage != null && oldPage != page)
				oldPage.Visible = false;
			return true;
		}

		private FahrstrWizardPage FindPage(string name)
		{
			foreach (FahrstrWizardPage page in this.Pages)
			{
				if (page.Name == name)
					return page;
			}
			return null;
		}

		private void m_nextButton_Click(object sender, EventArgs e)
		{
			if (m_activePage == null)
				return;
			FahrstrWizardPage current = m_activePage;
			FahrstrWizardPage next = FindPage(current.WizardNext());
			if (next == null || next == current)
				return;
			m_history.Add(current);
			if (!ActivatePage(next, FahrstrWizardPage.NavigationDirection.Forward))
				m_history.RemoveAt(m_history.Count - 1);
		}

		private void m_backButton_Click(object sender, EventArgs e)
		{
			if (m_activePage == null)
				return;
			FahrstrWizardPage current = m_activePage;
			FahrstrWizardPage previous = FindPage(current.WizardBack());
			if (previous == null || previous == current)
				return;
			// Going back to a page of the history drops the pages shown after it.
			int index = m_history.LastIndexOf(previous);
			List<FahrstrWizardPage> dropped = index >= 0 ? m_history.GetRange(index, m_history.Count - index) : new List<FahrstrWizardPage>();
			if (index >= 0)
				m_history.RemoveRange(index, m_history.Count - index);
			if (!ActivatePage(previous, FahrstrWizardPage.NavigationDirection.Backward))
				m_history.AddRange(dropped);
		}

		private void m_wizardCancelButton_Click(object sender, EventArgs e)
		{
			m_bClosedByButton = true;
			if (m_activePage != null)
				m_activePage.WizardCancel();
			this.DialogResult = DialogResult.Cancel;
		}

		private void m_wizardFinishButton_Click(object sender, EventArgs e)
		{
			m_bClosedByButton = true;
			if (m_activePage != null)
				this.DialogResult = m_activePage.WizardFinish() ? DialogResult.OK : DialogResult.Abort;
		}

		/// <summary>
		/// Closing the window by its close box cancels the current page like the Cancel button.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!m_bClosedByButton && m_activePage != null)
			{
				m_bClosedByButton = true;
				m_activePage.WizardCancel();
			}
			base.OnFormClosing(e);
		}
	}

	/// <summary>
	/// One step of the wizard. A page names the next page by returning its Name from
	/// OnWizardNext; OnSetActive returning false refuses to be shown.
	/// </summary>
	public class FahrstrWizardPage : UserControl
	{
		/// <summary>The direction in which the page is being entered.</summary>
		public enum NavigationDirection
		{
			Forward,
			Backward
		}

		public FahrstrWizardPage()
		{
			this.Size = new Size(634, 410);
		}

		/// <summary>The wizard the page is shown in, or null while it is not hosted.</summary>
		private FahrstrWizardForm WizardForm
		{
			get { return this.Parent as FahrstrWizardForm; }
		}

		internal bool SetActive(NavigationDirection direction) { return OnSetActive(direction); }
		internal string WizardNext() { return OnWizardNext(); }
		internal string WizardBack() { return OnWizardBack(); }
		internal void WizardCancel() { OnWizardCancel(); }
		internal bool WizardFinish() { return OnWizardFinish(); }

		/// <summary>Called before the page is shown; false keeps the page hidden.</summary>
		protected virtual bool OnSetActive(NavigationDirection direction)
		{
			return true;
		}

		/// <summary>Returns the Name of the page to show next: by default the following page.</summary>
		protected virtual string OnWizardNext()
		{
			if (WizardForm == null)
				return null;
			List<FahrstrWizardPage> pages = WizardForm.Pages;
			int index = pages.IndexOf(this);
			return index >= 0 && index + 1 < pages.Count ? pages[index + 1].Name : null;
		}

		/// <summary>Returns the Name of the page to go back to: by default the page shown before.</summary>
		protected virtual string OnWizardBack()
		{
			if (WizardForm == null || WizardForm.PreviousPage == null)
				return null;
			return WizardForm.PreviousPage.Name;
		}

		/// <summary>Called when the wizard is cancelled while this page is shown.</summary>
		protected virtual void OnWizardCancel()
		{
		}

		/// <summary>Called when Finish is pressed on this page; true when the work was done.</summary>
		protected virtual bool OnWizardFinish()
		{
			return true;
		}

		public virtual void StorePageContents()
		{
		}

		public virtual void RestoreContents()
		{
		}

		public virtual void ResetContents()
		{
		}

		public virtual bool ChangesDetected
		{
			get { return WizardForm != null && WizardForm.ChangesDetected; }
			set
			{
				if (WizardForm != null)
					WizardForm.ChangesDetected = value;
			}
		}
	}

	/// <summary>
	/// A page inside the wizard: a white banner with title, subtitle and picture above the content.
	/// </summary>
	public class InteriorFahrstrWizardPage : FahrstrWizardPage
	{
		protected Panel m_headerPanel;
		protected Label m_headerSeparator;
		protected Label m_titleLabel;
		protected Label m_subtitleLabel;
		protected PictureBox m_headerPicture;

		public InteriorFahrstrWizardPage()
		{
			this.m_headerPanel = new Panel();
			this.m_headerPanel.BackColor = Color.White;
			this.m_headerPanel.Bounds = new Rectangle(0, 0, 634, 64);
			this.m_headerPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.m_headerSeparator = new Label();
			this.m_headerSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.m_headerSeparator.Bounds = new Rectangle(0, 64, 634, 2);
			this.m_headerSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.m_titleLabel = new Label();
			this.m_titleLabel.BackColor = Color.White;
			this.m_titleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.m_titleLabel.Bounds = new Rectangle(20, 10, 530, 16);
			this.m_subtitleLabel = new Label();
			this.m_subtitleLabel.BackColor = Color.White;
			this.m_subtitleLabel.Bounds = new Rectangle(40, 28, 510, 32);
			this.m_headerPicture = new PictureBox();
			this.m_headerPicture.BackColor = Color.White;
			this.m_headerPicture.Bounds = new Rectangle(578, 4, 48, 48);
			this.m_headerPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_headerPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.Controls.AddRange(new Control[] { this.m_headerPicture, this.m_subtitleLabel, this.m_titleLabel, this.m_headerSeparator, this.m_headerPanel });
		}
	}

	/// <summary>
	/// A first or last page: a picture along the left edge and a large title beside it.
	/// </summary>
	public class ExteriorFahrstrWizardPage : FahrstrWizardPage
	{
		protected Label m_titleLabel;
		protected PictureBox m_watermarkPicture;

		public ExteriorFahrstrWizardPage()
		{
			this.BackColor = Color.White;
			this.m_watermarkPicture = new PictureBox();
			this.m_watermarkPicture.Dock = DockStyle.Left;
			this.m_watermarkPicture.Width = 164;
			this.m_titleLabel = new Label();
			this.m_titleLabel.Font = new Font("Verdana", 12F, FontStyle.Bold);
			this.m_titleLabel.Bounds = new Rectangle(180, 13, 430, 48);
			this.Controls.AddRange(new Control[] { this.m_titleLabel, this.m_watermarkPicture });
		}
	}
}
