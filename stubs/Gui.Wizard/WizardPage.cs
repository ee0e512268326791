// Stand-in for the Gui.Wizard control library: written from what Form1 calls, not the library itself.
using System;
using System.Windows.Forms;

namespace Gui.Wizard
{
	/// <summary>One page of a Wizard.</summary>
	public class WizardPage : Panel
	{
		public bool IsFinishPage { get; set; }

		/// <summary>Raised when Next leaves this page; e.Page is where the wizard goes.</summary>
		public event PageEventHandler CloseFromNext;

		/// <summary>Raised when Next arrives at this page.</summary>
		public event EventHandler ShowFromNext;

		internal void OnCloseFromNext(PageEventArgs e)
		{
			if (CloseFromNext != null)
				CloseFromNext(this, e);
		}

		internal void OnShowFromNext(EventArgs e)
		{
			if (ShowFromNext != null)
				ShowFromNext(this, e);
		}
	}
}
