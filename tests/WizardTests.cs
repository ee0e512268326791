using System;
using System.IO;
using System.Windows.Forms;
using Gui.Wizard;
using Xunit;

public class WizardTests
{
	static readonly DateTime Day = new DateTime(2006, 3, 24);

	static object[] Check(string ressource, string time, int status)
	{
		return new object[] { ressource, ressource == "MySQL" ? "db01" : "web01", "2006-03-24 " + time, status };
	}

	static readonly object[][] Checks =
	{
		Check("HTTP", "10:00:00", 1), Check("HTTP", "10:05:00", 1), Check("HTTP", "10:10:00", 0), Check("HTTP", "10:15:00", 1),
		Check("MySQL", "10:00:00", 0), Check("MySQL", "10:20:00", 1),
	};

	[Fact]
	public void StartLeadsThroughThePagesInOrderAndBackGoesBackOnePage()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			Assert.Same(wizard.Get<WizardPage>("wizardPage1"), wizard.Page);
			Assert.True(wizard.Wizard.NextEnabled);
			foreach (string page in new[] { "wpChooseRoute", "wizardPage2", "wpFilter", "wizardPage5", "wizardPage3" })
			{
				wizard.Next();
				Assert.Same(wizard.Get<WizardPage>(page), wizard.Page);
			}
			wizard.Click(wizard.Wizard.btnBack);
			Assert.Same(wizard.Get<WizardPage>("wizardPage5"), wizard.Page);
		}
	}

	[Fact]
	public void CancelAsksAndNoKeepsTheWizardOpenWhileYesClosesIt()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			Button cancel = (Button)typeof(Wizard).GetField("btnCancel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard.Wizard);
			Assert.Equal("Exit", wizard.Answer(DialogResult.No, () => wizard.Click(cancel)));
			Assert.True(wizard.Form.Visible);
			Assert.Equal("Exit", wizard.Answer(DialogResult.Yes, () => wizard.Click(cancel)));
			Assert.False(wizard.Form.Visible);
		}
	}
}
