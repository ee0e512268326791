// Stand-in for the Gui.Wizard control library: written from what Form1 calls, not the library itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);

	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(WizardPage page)
		{
			Page = page;
		}

		/// <summary>The page the wizard goes to; a handler may change it.</summary>
		public WizardPage Page { get; set; }
	}

	/// <summary>
	/// Shows one page of Pages at a time, with Back, Next (Finish on a finish page) and Cancel
	/// along the bottom.
	/// </summary>
	public class Wizard : UserControl
	{
		public Button btnBack = new Button();
		public Button btnNext = new Button();
		private Button btnCancel = new Button();
		private Panel buttonBar = new Panel();
		private WizardPage current;

		public event CancelEventHandler CloseFromCancel;

		public Wizard()
		{
			btnBack.Text = "< Back";
			btnNext.Text = "Next >";
			btnCancel.Text = "Cancel";
			btnBack.Location = new Point(232, 12);
			btnNext.Location = new Point(310, 12);
			btnCancel.Location = new Point(400, 12);
			btnBack.Click += delegate { Back(); };
			btnNext.Click += delegate { if (current.IsFinishPage) FindForm().Close(); else Next(); };
			btnCancel.Click += delegate { Cancel(); };
			buttonBar.Height = 48;
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Controls.AddRange(new Control[] { btnBack, btnNext, btnCancel });
			Controls.Add(buttonBar);
		}

		public List<WizardPage> Pages { get; } = new List<WizardPage>();

		public bool NextEnabled
		{
			get { return btnNext.Enabled; }
			set { btnNext.Enabled = value; }
		}

		public bool BackEnabled
		{
			get { return btnBack.Enabled; }
			set { btnBack.Enabled = value; }
		}

		public bool CancelEnabled
		{
			get { return btnCancel.Enabled; }
			set { btnCancel.Enabled = value; }
		}

		public void Next()
		{
			int index = Pages.IndexOf(current);
			if (index + 1 < Pages.Count)
				NextTo(Pages[index + 1]);
		}

		public void NextTo(WizardPage page)
		{
			PageEventArgs e = new PageEventArgs(page);
			current.OnCloseFromNext(e);
			if (e.Page == current)
				return;
			ShowPage(e.Page);
			current.OnShowFromNext(EventArgs.Empty);
		}

		public void Back()
		{
			int index = Pages.IndexOf(current);
			if (index > 0)
				BackTo(Pages[index - 1]);
		}

		public void BackTo(WizardPage page)
		{
			ShowPage(page);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Docked last in z-order, the bar takes the bottom before the pages fill the rest.
			buttonBar.SendToBack();
		}

		protected override void OnLoad(EventArgs e)
		{
			ShowPage(Pages[0]);
			base.OnLoad(e);
		}

		private void ShowPage(WizardPage page)
		{
			current = page;
			foreach (WizardPage p in Pages)
				p.Visible = p == page;
			btnBack.Enabled = Pages.IndexOf(page) > 0;
			btnNext.Text = page.IsFinishPage ? "Finish" : "Next >";
		}

		private void Cancel()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (CloseFromCancel != null)
				CloseFromCancel(this, e);
			if (!e.Cancel)
				FindForm().Close();
		}
	}
}
