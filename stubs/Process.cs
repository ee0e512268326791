// Stand-in for the desktop's "open": under Debian's Mono, System.Diagnostics.Process.Start of a
// document always throws. Form1's Process.Start(report) finds this class first and hands the file
// to xdg-open (xdg-utils), without waiting for it.
using System.Diagnostics;

namespace CodeProjectWizardDemoo
{
	public class Process
	{
		public static void Start(string fileName)
		{
			ProcessStartInfo open = new ProcessStartInfo("xdg-open");
			open.Arguments = "\"" + fileName.Replace('\\', '/') + "\"";
			open.UseShellExecute = false;
			System.Diagnostics.Process.Start(open);
		}
	}
}
