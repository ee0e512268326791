using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CodeProjectWizardDemoo;
using Gui.Wizard;
using Microsoft.Win32;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A shown Form1 over an install folder of its own, whose log holds the given checks
/// (resource, host, "yyyy-MM-dd HH:mm:ss", status); the wizard is driven with its own buttons.
/// </summary>
public sealed class WizardDriver : IDisposable
{
	public readonly string AppPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	public readonly Form1 Form;
	public readonly Wizard Wizard;

	public WizardDriver(params object[][] checks)
	{
		foreach (string folder in new[] { "Log", "Temp", "Report" })
			Directory.CreateDirectory(Path.Combine(AppPath, folder));
		using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(AppPath, "Log", "log.mdb")))
		{
			conn.Open();
			new SqliteCommand("CREATE TABLE Log (Ressource TEXT, Host TEXT, CheckTime DATETIME, CheckStatus INTEGER)", conn).ExecuteNonQuery();
			foreach (object[] check in checks)
			{
				SqliteCommand insert = new SqliteCommand("INSERT INTO Log VALUES (?, ?, ?, ?)", conn);
				foreach (object value in check)
					insert.Parameters.AddWithValue(null, value);
				insert.ExecuteNonQuery();
			}
		}
		Registry.LocalMachine.CreateSubKey(@"SOFTWARE\BrivoRio\Server Inspector").SetValue("AppPath", AppPath);
		Form = new Form1();
		Form.Show();
		Application.DoEvents();
		Wizard = Get<Wizard>("wizard1");
	}

	public T Get<T>(string field)
	{
		return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
	}

	public WizardPage Page
	{
		get { return Wizard.Pages.Single(page => page.Visible); }
	}

	public void Next()
	{
		Click(Wizard.btnNext);
	}

	public void Click(Button button)
	{
		button.PerformClick();
		Application.DoEvents();
	}

	/// <summary>Runs the step, answers the message box it shows, and returns that box's caption.</summary>
	public string Answer(DialogResult answer, Action step)
	{
		string caption = null;
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += delegate
		{
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != Form && form.Visible);
			if (box != null)
			{
				caption = box.Text;
				box.DialogResult = answer;
			}
		};
		timer.Start();
		step();
		timer.Dispose();
		return caption;
	}

	/// <summary>Goes from the welcome page to the filter page with the given report type and time frame.</summary>
	public void ToFilter(string reportType, DateTime from, DateTime to)
	{
		Next();
		Get<RadioButton>(reportType).Checked = true;
		Next();
		Get<DateTimePicker>("dtpFrom").Value = from;
		Get<DateTimePicker>("dtpTo").Value = to;
		Next();
	}

	/// <summary>Leaves the filter page, writes the report in the given format and returns the file.</summary>
	public string Report(string format, string file)
	{
		Next();
		Get<RadioButton>(format).Checked = true;
		Next();
		return File.ReadAllText(Path.Combine(AppPath, "Report", file));
	}

	public string Report(string reportType, string format, string file, DateTime from, DateTime to)
	{
		ToFilter(reportType, from, to);
		return Report(format, file);
	}

	public void Dispose()
	{
		Form.Dispose();
		Directory.Delete(AppPath, true);
	}
}
