/*
 * Drives Form1's report wizard through WizardDriver, each test over a fresh install folder whose
 * log holds only the checks it passes in. Clicks, message-box answers and field values go through
 * the form's own controls. The tests then assert which page is visible and what text lands in the
 * Report folder. The expected report lines are worked out by hand from the seeded checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gui.Wizard;
using Xunit;

public class WizardTests
{
	static readonly DateTime Day = new DateTime(2006, 3, 24);

	/// <summary>
	/// Builds one log row in the driver's column order (resource, host, time, status). The host is
	/// "db-01" for MySQL and "web01" otherwise, and day is pasted in as is, so ("HTTP", "10:00:00",
	/// 1) gives "2006-03-24 10:00:00".
	/// </summary>
	static object[] Check(string ressource, string time, int status, int day = 24)
	{
		return new object[] { ressource, ressource == "MySQL" ? "db-01" : "web01", "2006-03-" + day + " " + time, status };
	}

	/// <summary>
	/// HTTP goes up, up, down, up at five-minute steps, and MySQL is down at 10:00 and up at 10:20.
	/// Every expected run and total in the report tests below is derived from these six rows.
	/// </summary>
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
			Assert.Equal("Create Summary Report", wizard.Get<RadioButton>("rbSummaryReport").Text);
			Assert.StartsWith("This report type will create a summary", wizard.Get<Label>("label2").Text);
			// The order Next walks through after the welcome page; the last page, wizardPage3, is
			// the finish page.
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
			// btnCancel is private on Wizard, so it is read by reflection. Each click raises a box
			// captioned "Exit": No keeps the form shown, Yes closes it.
			Button cancel = (Button)typeof(Wizard).GetField("btnCancel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard.Wizard);
			Assert.Equal("Exit", wizard.Answer(DialogResult.No, () => wizard.Click(cancel)));
			Assert.True(wizard.Form.Visible);
			Assert.Equal("Exit", wizard.Answer(DialogResult.Yes, () => wizard.Click(cancel)));
			Assert.False(wizard.Form.Visible);
		}
	}

	[Fact]
	public void TimePeriodRefusesFromAfterToAndTakesTheSameDay()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			wizard.Next();
			wizard.Next();
			wizard.Get<DateTimePicker>("dtpFrom").Value = Day.AddDays(1);
			wizard.Get<DateTimePicker>("dtpTo").Value = Day;
			// From a day after To raises an "Error" box and keeps the wizard on the time page.
			Assert.Equal("Error", wizard.Answer(DialogResult.OK, wizard.Next));
			Assert.Same(wizard.Get<WizardPage>("wizardPage2"), wizard.Page);
			// From at noon with To at midnight of the same day is accepted, so only the dates are
			// compared, not the times.
			wizard.Get<DateTimePicker>("dtpFrom").Value = Day.AddHours(12);
			wizard.Next();
			Assert.Same(wizard.Get<WizardPage>("wpFilter"), wizard.Page);
		}
	}

	[Fact]
	public void FilterListsEachResourceAndReportsOnlyTheCheckedOnes()
	{
		// The added FTP row has a null host, which the list shows as " - FTP" with nothing before
		// the dash.
		using (WizardDriver wizard = new WizardDriver(Checks.Append(new object[] { "FTP", DBNull.Value, "2006-03-24 10:00:00", 1 }).ToArray()))
		{
			wizard.ToFilter("rbDetailedReport", Day, Day);
			CheckedListBox list = wizard.Get<CheckedListBox>("clbRessources");
			Assert.Equal(new[] { " - FTP", "web01 - HTTP", "db-01 - MySQL" }, list.Items.Cast<string>());
			Assert.False(list.Enabled);
			wizard.Get<RadioButton>("rbChooseRessources").Checked = true;
			Assert.True(list.Enabled);
			// Unchecking item 1 drops "web01 - HTTP", so the report must hold MySQL rows and no
			// HTTP ones.
			list.SetItemChecked(1, false);
			string report = wizard.Report("rbTXT", "report.txt");
			Assert.Contains("MySQL", report);
			Assert.DoesNotContain("HTTP", report);
		}
	}

	static string Lines(params string[] lines)
	{
		return string.Join(Environment.NewLine, lines);
	}

	[Fact]
	public void DetailedTxtReportHoldsEachResourcesRuns()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			// Trace for HTTP: the OK run starts at 10:00 and absorbs 10:05 until the status
			// changes at 10:10, giving 10 minutes. The last check, 10:15, opens a run with nothing
			// after it, so its length is zero.
			string report = wizard.Report("rbDetailedReport", "rbTXT", "report.txt", Day, Day);
			Assert.Contains(Lines("HTTP",
				"24.03.2006 10:00:00-24.03.2006 10:10:00 - OK - 0 days 0 hours 10 minutes 0 seconds",
				"24.03.2006 10:10:00-24.03.2006 10:15:00 - Failure - 0 days 0 hours 5 minutes 0 seconds",
				"24.03.2006 10:15:00-24.03.2006 10:15:00 - OK - 0 days 0 hours 0 minutes 0 seconds", ""), report);
			Assert.Contains(Lines("MySQL",
				"24.03.2006 10:00:00-24.03.2006 10:20:00 - Failure - 0 days 0 hours 20 minutes 0 seconds",
				"24.03.2006 10:20:00-24.03.2006 10:20:00 - OK - 0 days 0 hours 0 minutes 0 seconds", ""), report);
		}
	}

	[Fact]
	public void DetailedHtmlReportHoldsARowForEachRun()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			string report = wizard.Report("rbDetailedReport", "rbHTML", "report.html", Day, Day);
			Assert.Contains("127.0.0.1 - HTTP</td>", report);
			Assert.Contains(Lines("    <td>Failed</td>", "    <td>24.03.2006 10:10:00</td>", "    <td>24.03.2006 10:15:00</td>",
				"    <td>0 days 0 hours 5 minutes 0 seconds</td>"), report);
			Assert.Contains(Lines("    <td>OK</td>", "    <td>24.03.2006 10:00:00</td>", "    <td>24.03.2006 10:10:00</td>",
				"    <td>0 days 0 hours 10 minutes 0 seconds</td>"), report);
			// Three OK rows (two HTTP, one MySQL) and two Failed rows (one each), matching the
			// runs in the text report.
			Assert.Equal(3, report.Split(new[] { "<td>OK</td>" }, StringSplitOptions.None).Length - 1);
			Assert.Equal(2, report.Split(new[] { "<td>Failed</td>" }, StringSplitOptions.None).Length - 1);
		}
	}

	[Fact]
	public void SummaryTxtReportHoldsEachResourcesUpAndDownTime()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			// HTTP is up 10 minutes from its first run plus zero from its trailing run, and down
			// 5. MySQL's only down run lasts 20 minutes.
			string report = wizard.Report("rbSummaryReport", "rbTXT", "summary.txt", Day, Day);
			Assert.Contains(Lines("HTTP", "Up: 0 days 0 hours 10 minutes 0 seconds - Down:0 days 0 hours 5 minutes 0 seconds"), report);
			Assert.Contains(Lines("MySQL", "Up: 0 days 0 hours 0 minutes 0 seconds - Down:0 days 0 hours 20 minutes 0 seconds"), report);
		}
	}

	[Fact]
	public void SummaryHtmlReportHoldsEachResourcesUpAndDownTotals()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			string report = wizard.Report("rbSummaryReport", "rbHTML", "summary.html", Day, Day);
			Assert.Contains(Lines("127.0.0.1 - MySQL</td>", "  </tr>", "  <tr style=\"background-color:#000000; color:#EFECEC;\">",
				"    <td style=\"width:300px\">Up</td>", "    <td style=\"width:300px\">Down</td>", "  <tr>",
				"    <td>0 days 0 hours 0 minutes 0 seconds</td>", "    <td>0 days 0 hours 20 minutes 0 seconds</td>"), report);
			Assert.Contains(Lines("    <td>0 days 0 hours 10 minutes 0 seconds</td>", "    <td>0 days 0 hours 5 minutes 0 seconds</td>"), report);
		}
	}

	[Fact]
	public void FinishPageFollowsTheOutputPageAndFinishClosesTheForm()
	{
		using (WizardDriver wizard = new WizardDriver(Checks))
		{
			wizard.Report("rbDetailedReport", "rbHTML", "report.html", Day, Day);
			Assert.Same(wizard.Get<WizardPage>("wizardPage3"), wizard.Page);
			Assert.Equal("Finish", wizard.Wizard.btnNext.Text);
			wizard.Next();
			Assert.False(wizard.Form.Visible);
		}
	}

	[Fact]
	public void RunsSplitOnlyWhereTheStatusChangesAndAnyStatusButOneIsDown()
	{
		// HTTP's three OK checks merge into one run. MySQL's statuses 2 and 0 are both Failure and
		// merge, and -1 is Failure too, so only status 1 counts as OK.
		using (WizardDriver wizard = new WizardDriver(Check("HTTP", "10:00:00", 1), Check("HTTP", "10:05:00", 1), Check("HTTP", "10:10:00", 1),
			Check("MySQL", "10:00:00", 2), Check("MySQL", "10:05:00", 0), Check("MySQL", "10:10:00", 1), Check("MySQL", "10:15:00", -1)))
		{
			string report = wizard.Report("rbDetailedReport", "rbTXT", "report.txt", Day, Day);
			Assert.Contains(Lines("HTTP", "24.03.2006 10:00:00-24.03.2006 10:10:00 - OK - 0 days 0 hours 10 minutes 0 seconds", ""), report);
			Assert.Contains(Lines("MySQL",
				"24.03.2006 10:00:00-24.03.2006 10:10:00 - Failure - 0 days 0 hours 10 minutes 0 seconds",
				"24.03.2006 10:10:00-24.03.2006 10:15:00 - OK - 0 days 0 hours 5 minutes 0 seconds",
				"24.03.2006 10:15:00-24.03.2006 10:15:00 - Failure - 0 days 0 hours 0 minutes 0 seconds", ""), report);
		}
	}

	[Fact]
	public void ChecksOutsideTheDaysFromToAreLeftOutAndTheToDayIsIn()
	{
		using (WizardDriver wizard = new WizardDriver(Check("HTTP", "23:59:59", 0, 23), Check("HTTP", "00:00:00", 1, 24),
			Check("HTTP", "23:59:00", 1, 25), Check("HTTP", "00:00:01", 0, 26)))
		{
			// From is noon on the 24th and To is the 25th. The 23rd and 26th rows drop out, while
			// 25th 23:59 stays in, so To's whole day counts. The run spans 1 day 23 hours 59
			// minutes.
			string report = wizard.Report("rbDetailedReport", "rbTXT", "report.txt", Day.AddHours(12), Day.AddDays(1));
			Assert.Equal(Lines("HTTP", "24.03.2006 00:00:00-25.03.2006 23:59:00 - OK - 1 days 23 hours 59 minutes 0 seconds", "", "", ""), report);
		}
	}
}
