/*
 * Runs a report wizard that reads check results from an Access log database and writes HTML or TXT
 * up/down-time reports. The pages run in order: welcome, report type, date range, resource filter,
 * output format, finish. Showing the format page queries the log and writes one temp file per
 * chosen resource, holding the resource name and then one line per run of equal status. Leaving
 * that page with Next reads every *.tmp file in the Temp folder, builds the chosen report in the
 * Report folder and opens it. All paths hang off the folder that getAppPath reads from the
 * registry.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Gui.Wizard;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace CodeProjectWizardDemoo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private Gui.Wizard.Wizard wizard1;
		private Gui.Wizard.WizardPage wizardPage1;
		private Gui.Wizard.WizardPage wizardPage3;
		private Gui.Wizard.InfoPage infoPage1;
		/// <summary>
		/// Ticks every 100 ms once wpPPP_ShowFromNext enables it.
		/// </summary>
		private System.Windows.Forms.Timer timPPP;
		private Gui.Wizard.InfoContainer infoContainer1;
		private Gui.Wizard.WizardPage wpChooseRoute;
		private Gui.Wizard.Header hdrChooseRoute;
		private System.Windows.Forms.Label label11;
		private Gui.Wizard.WizardPage wizardPage2;
		private Gui.Wizard.Header header1;
		private Gui.Wizard.WizardPage wizardPage5;
		private System.Windows.Forms.Label label10;
	
		
		private Gui.Wizard.Header header2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Gui.Wizard.Header header3;
		private Gui.Wizard.Header header4;
		/// <summary>
		/// Holds one "host - resource" entry per distinct resource in the log, each added checked.
		/// It is enabled only while rbChooseRessources is selected.
		/// </summary>
		private System.Windows.Forms.CheckedListBox clbRessources;
		private Gui.Wizard.WizardPage wpFilter;
		private System.Windows.Forms.RadioButton rbDetailedReport;
		private System.Windows.Forms.RadioButton rbSummaryReport;

		private System.Windows.Forms.DateTimePicker dtpTo;
		/// <summary>
		/// The picker values set both the query range passed to GenerateRessourceReport and the
		/// date line printed at the top of the HTML reports.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblPeriod;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblFinish;
		private System.Windows.Forms.RadioButton rbChooseRessources;
		/// <summary>
		/// When checked, wizardPage5_ShowFromNext reports every list entry and ignores the check
		/// marks.
		/// </summary>
		private System.Windows.Forms.RadioButton rbAllRessources;
		private System.Windows.Forms.RadioButton rbTXT;
		/// <summary>
		/// Chooses between the HTML and TXT generators, and which file wizardPage5_CloseFromNext
		/// opens afterwards.
		/// </summary>
		private System.Windows.Forms.RadioButton rbHTML;
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it reads wizard1 and the wpChooseRoute
			// controls that are created there.
			DoLocalize ();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.wizard1 = new Gui.Wizard.Wizard();
			this.wizardPage5 = new Gui.Wizard.WizardPage();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.rbTXT = new System.Windows.Forms.RadioButton();
			this.rbHTML = new System.Windows.Forms.RadioButton();
			this.header4 = new Gui.Wizard.Header();
			this.wpFilter = new Gui.Wizard.WizardPage();
			this.clbRessources = new System.Windows.Forms.CheckedListBox();
			this.rbChooseRessources = new System.Windows.Forms.RadioButton();
			this.rbAllRessources = new System.Windows.Forms.RadioButton();
			this.header3 = new Gui.Wizard.Header();
			this.wizardPage2 = new Gui.Wizard.WizardPage();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.header2 = new Gui.Wizard.Header();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.wpChooseRoute = new Gui.Wizard.WizardPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rbDetailedReport = new System.Windows.Forms.RadioButton();
			this.hdrChooseRoute = new Gui.Wizard.Header();
			this.header1 = new Gui.Wizard.Header();
			this.rbSummaryReport = new System.Windows.Forms.RadioButton();
			this.wizardPage1 = new Gui.Wizard.WizardPage();
			this.infoContainer1 = new Gui.Wizard.InfoContainer();
			this.lblFinish = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.wizardPage3 = new Gui.Wizard.WizardPage();
			this.infoPage1 = new Gui.Wizard.InfoPage();
			this.label8 = new System.Windows.Forms.Label();
			this.timPPP = new System.Windows.Forms.Timer(this.components);
			this.wizard1.SuspendLayout();
			this.wizardPage5.SuspendLayout();
			this.wpFilter.SuspendLayout();
			this.wizardPage2.SuspendLayout();
			this.wpChooseRoute.SuspendLayout();
			this.hdrChooseRoute.SuspendLayout();
			this.wizardPage1.SuspendLayout();
			this.infoContainer1.SuspendLayout();
			this.wizardPage3.SuspendLayout();
			this.infoPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard1
			// 
			this.wizard1.Controls.Add(this.wpChooseRoute);
			this.wizard1.Controls.Add(this.wizardPage1);
			this.wizard1.Controls.Add(this.wizardPage3);
			this.wizard1.Controls.Add(this.wizardPage5);
			this.wizard1.Controls.Add(this.wpFilter);
			this.wizard1.Controls.Add(this.wizardPage2);
			this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
																		this.wizardPage1,
																		this.wpChooseRoute,
																		this.wizardPage2,
																		this.wpFilter,
																		this.wizardPage5,
																		this.wizardPage3});
			this.wizard1.Size = new System.Drawing.Size(492, 361);
			this.wizard1.TabIndex = 0;
			this.wizard1.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizard1_CloseFromCancel);
			this.wizard1.Load += new System.EventHandler(this.wizard1_Load);
			// 
			// wizardPage5
			// 
			this.wizardPage5.Controls.Add(this.button1);
			this.wizardPage5.Controls.Add(this.textBox1);
			this.wizardPage5.Controls.Add(this.label6);

			this.wizardPage5.Controls.Add(this.rbTXT);
			this.wizardPage5.Controls.Add(this.rbHTML);
			this.wizardPage5.Controls.Add(this.header4);
			this.wizardPage5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage5.IsFinishPage = false;
			this.wizardPage5.Location = new System.Drawing.Point(0, 0);
			this.wizardPage5.Name = "wizardPage5";
			this.wizardPage5.Size = new System.Drawing.Size(492, 313);
			this.wizardPage5.TabIndex = 12;
			this.wizardPage5.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPage5_CloseFromNext);
			this.wizardPage5.ShowFromNext += new System.EventHandler(this.wizardPage5_ShowFromNext);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(402, 176);
			this.button1.Name = "button1";
			this.button1.TabIndex = 8;
			this.button1.Text = "&Browse";
			this.button1.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(48, 176);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(350, 21);
			this.textBox1.TabIndex = 7;
			this.textBox1.Text = "";
			this.textBox1.Visible = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(48, 160);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 6;
			this.label6.Text = "Output path";
			this.label6.Visible = false;
			// 
			// rbTXT
			// 
			this.rbTXT.Location = new System.Drawing.Point(48, 120);
			this.rbTXT.Name = "rbTXT";
			this.rbTXT.Size = new System.Drawing.Size(48, 24);
			this.rbTXT.TabIndex = 5;
			this.rbTXT.Text = "TXT";
			// 
			// rbHTML
			// 
			this.rbHTML.Checked = true;
			this.rbHTML.Location = new System.Drawing.Point(48, 92);
			this.rbHTML.Name = "rbHTML";
			this.rbHTML.Size = new System.Drawing.Size(56, 24);
			this.rbHTML.TabIndex = 4;
			this.rbHTML.TabStop = true;
			this.rbHTML.Text = "HTML";
			// 
			// header4
			// 
			this.header4.BackColor = System.Drawing.SystemColors.Control;
			this.header4.CausesValidation = false;
			this.header4.Description = "Select the output format of your report";
			this.header4.Image = ((System.Drawing.Image)(resources.GetObject("header4.Image")));
			this.header4.Location = new System.Drawing.Point(0, 0);
			this.header4.Name = "header4";
			this.header4.Size = new System.Drawing.Size(492, 64);
			this.header4.TabIndex = 2;
			this.header4.Title = "Output";
			// 
			// wpFilter
			// 
			this.wpFilter.Controls.Add(this.clbRessources);
			this.wpFilter.Controls.Add(this.rbChooseRessources);
			this.wpFilter.Controls.Add(this.rbAllRessources);
			this.wpFilter.Controls.Add(this.header3);
			this.wpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpFilter.IsFinishPage = false;
			this.wpFilter.Location = new System.Drawing.Point(0, 0);
			this.wpFilter.Name = "wpFilter";
			this.wpFilter.Size = new System.Drawing.Size(492, 313);
			this.wpFilter.TabIndex = 11;
			this.wpFilter.ShowFromNext += new System.EventHandler(this.wpFilter_ShowFromNext);
			// 
			// clbRessources
			// 
			this.clbRessources.Enabled = false;
			this.clbRessources.Location = new System.Drawing.Point(64, 152);
			this.clbRessources.Name = "clbRessources";
			this.clbRessources.Size = new System.Drawing.Size(392, 148);
			this.clbRessources.TabIndex = 7;
			// 
			// rbChooseRessources
			// 
			this.rbChooseRessources.Location = new System.Drawing.Point(48, 120);
			this.rbChooseRessources.Name = "rbChooseRessources";
			this.rbChooseRessources.Size = new System.Drawing.Size(160, 24);
			this.rbChooseRessources.TabIndex = 5;
			this.rbChooseRessources.Text = "The following ressources";
			this.rbChooseRessources.CheckedChanged += new System.EventHandler(this.rbChooseRessources_CheckedChanged);
			// 
			// rbAllRessources
			// 
			this.rbAllRessources.Checked = true;
			this.rbAllRessources.Location = new System.Drawing.Point(48, 92);
			this.rbAllRessources.Name = "rbAllRessources";
			this.rbAllRessources.TabIndex = 3;
			this.rbAllRessources.TabStop = true;
			this.rbAllRessources.Text = "All ressources";
			// 
			// header3
			// 
			this.header3.BackColor = System.Drawing.SystemColors.Control;
			this.header3.CausesValidation = false;
			this.header3.Description = "Select the ressources you want to include in your report";
			this.header3.Image = ((System.Drawing.Image)(resources.GetObject("header3.Image")));
			this.header3.Location = new System.Drawing.Point(0, 0);
			this.header3.Name = "header3";
			this.header3.Size = new System.Drawing.Size(492, 64);
			this.header3.TabIndex = 2;
			this.header3.Title = "Filter report";
			// 
			// wizardPage2
			// 
			this.wizardPage2.Controls.Add(this.lblPeriod);
			this.wizardPage2.Controls.Add(this.label5);
			this.wizardPage2.Controls.Add(this.label4);
			this.wizardPage2.Controls.Add(this.dtpTo);
			this.wizardPage2.Controls.Add(this.header2);
			this.wizardPage2.Controls.Add(this.dtpFrom);
			this.wizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage2.IsFinishPage = false;
			this.wizardPage2.Location = new System.Drawing.Point(0, 0);
			this.wizardPage2.Name = "wizardPage2";
			this.wizardPage2.Size = new System.Drawing.Size(492, 313);
			this.wizardPage2.TabIndex = 10;
			this.wizardPage2.Visible = false;
			this.wizardPage2.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wizardPage2_CloseFromNext);
			// 
			// lblPeriod
			// 
			this.lblPeriod.Location = new System.Drawing.Point(48, 92);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(244, 23);
			this.lblPeriod.TabIndex = 5;
			this.lblPeriod.Text = "Select a time frame for the report to generate";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(48, 156);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "To:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(48, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "From:";
			// 
			// dtpTo
			// 
			this.dtpTo.Location = new System.Drawing.Point(88, 152);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.TabIndex = 2;
			// 
			// header2
			// 
			this.header2.BackColor = System.Drawing.SystemColors.Control;
			this.header2.CausesValidation = false;
			this.header2.Description = "Select the time period for the report you want to generate";
			this.header2.Image = ((System.Drawing.Image)(resources.GetObject("header2.Image")));
			this.header2.Location = new System.Drawing.Point(0, 0);
			this.header2.Name = "header2";
			this.header2.Size = new System.Drawing.Size(492, 64);
			this.header2.TabIndex = 1;
			this.header2.Title = "Time Period";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Location = new System.Drawing.Point(88, 116);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.TabIndex = 0;

			// 
			// wpChooseRoute
			// 
			this.wpChooseRoute.Controls.Add(this.label2);
			this.wpChooseRoute.Controls.Add(this.label1);
			this.wpChooseRoute.Controls.Add(this.rbDetailedReport);
			this.wpChooseRoute.Controls.Add(this.hdrChooseRoute);
			this.wpChooseRoute.Controls.Add(this.rbSummaryReport);
			this.wpChooseRoute.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wpChooseRoute.IsFinishPage = false;
			this.wpChooseRoute.Location = new System.Drawing.Point(0, 0);
			this.wpChooseRoute.Name = "wpChooseRoute";
			this.wpChooseRoute.Size = new System.Drawing.Size(492, 313);
			this.wpChooseRoute.TabIndex = 9;
			this.wpChooseRoute.Paint += new System.Windows.Forms.PaintEventHandler(this.wpChooseRoute_Paint);
			this.wpChooseRoute.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpChooseRoute_CloseFromNext);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(64, 172);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(438, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "This report type will create a summary about the availability of the selected ress" +
				"ources";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(64, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 17);
			this.label1.TabIndex = 2;
			this.label1.Text = "This report type will create a detailed overview of down- and uptimes";

			// 
			// rbDetailedReport
			// 
			this.rbDetailedReport.Checked = true;
			this.rbDetailedReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbDetailedReport.Location = new System.Drawing.Point(48, 92);
			this.rbDetailedReport.Name = "rbDetailedReport";
			this.rbDetailedReport.Size = new System.Drawing.Size(156, 24);
			this.rbDetailedReport.TabIndex = 1;
			this.rbDetailedReport.TabStop = true;
			this.rbDetailedReport.Text = "Create detailed report";
			// 
			// hdrChooseRoute
			// 
			this.hdrChooseRoute.BackColor = System.Drawing.SystemColors.Control;
			this.hdrChooseRoute.CausesValidation = false;
			this.hdrChooseRoute.Controls.Add(this.header1);
			this.hdrChooseRoute.Description = "This page allows to choose a full demonstration of all features or just a short " +
				"demo straight to an alternate finish page";
			this.hdrChooseRoute.Dock = System.Windows.Forms.DockStyle.Top;
			this.hdrChooseRoute.Image = ((System.Drawing.Image)(resources.GetObject("hdrChooseRoute.Image")));
			this.hdrChooseRoute.Location = new System.Drawing.Point(0, 0);
			this.hdrChooseRoute.Name = "hdrChooseRoute";
			this.hdrChooseRoute.Size = new System.Drawing.Size(492, 64);
			this.hdrChooseRoute.TabIndex = 0;
			this.hdrChooseRoute.Title = "Choose Route";
			// 
			// header1
			// 
			this.header1.BackColor = System.Drawing.SystemColors.Control;
			this.header1.CausesValidation = false;
			this.header1.Description = "Select the type of report you want to generate";
			this.header1.Dock = System.Windows.Forms.DockStyle.Top;
			this.header1.Image = ((System.Drawing.Image)(resources.GetObject("header1.Image")));
			this.header1.Location = new System.Drawing.Point(0, 0);
			this.header1.Name = "header1";
			this.header1.Size = new System.Drawing.Size(492, 64);
			this.header1.TabIndex = 9;
			this.header1.Title = "Report Type";
			// 
			// rbSummaryReport
			// 
			this.rbSummaryReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSummaryReport.Location = new System.Drawing.Point(48, 148);
			this.rbSummaryReport.Name = "rbSummaryReport";
			this.rbSummaryReport.Size = new System.Drawing.Size(148, 24);
			this.rbSummaryReport.TabIndex = 1;
			this.rbSummaryReport.Text = "Create summary report";
			// 
			// wizardPage1
			// 
			this.wizardPage1.Controls.Add(this.infoContainer1);
			this.wizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage1.IsFinishPage = false;
			this.wizardPage1.Location = new System.Drawing.Point(0, 0);
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage1.Size = new System.Drawing.Size(492, 313);
			this.wizardPage1.TabIndex = 1;
			// 
			// infoContainer1
			// 
			this.infoContainer1.BackColor = System.Drawing.Color.White;
			this.infoContainer1.Controls.Add(this.lblFinish);
			this.infoContainer1.Controls.Add(this.label10);
			this.infoContainer1.Controls.Add(this.label11);
			this.infoContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoContainer1.Image = ((System.Drawing.Image)(resources.GetObject("infoContainer1.Image")));
			this.infoContainer1.Location = new System.Drawing.Point(0, 0);
			this.infoContainer1.Name = "infoContainer1";
			this.infoContainer1.PageTitle = "Welcome to the Server Inspector Report Wizard";
			this.infoContainer1.Size = new System.Drawing.Size(492, 313);
			this.infoContainer1.TabIndex = 0;
			// 
			// lblFinish
			// 
			this.lblFinish.AutoSize = true;
			this.lblFinish.Location = new System.Drawing.Point(172, 288);
			this.lblFinish.Name = "lblFinish";
			this.lblFinish.Size = new System.Drawing.Size(113, 17);
			this.lblFinish.TabIndex = 13;
			this.lblFinish.Text = "Click Next to continue";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label10.BackColor = System.Drawing.Color.White;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(172, 69);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(296, 16);
			this.label10.TabIndex = 12;
			this.label10.Text = "Server Inspector monitoring database.";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Location = new System.Drawing.Point(172, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(316, 16);
			this.label11.TabIndex = 8;
			this.label11.Text = "This Wizard will help you to create status reports from the";
			// 
			// wizardPage3
			// 
			this.wizardPage3.Controls.Add(this.infoPage1);
			this.wizardPage3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardPage3.IsFinishPage = true;
			this.wizardPage3.Location = new System.Drawing.Point(0, 0);
			this.wizardPage3.Name = "wizardPage3";
			this.wizardPage3.Size = new System.Drawing.Size(492, 313);
			this.wizardPage3.TabIndex = 3;
			this.wizardPage3.ShowFromNext += new System.EventHandler(this.wizardPage3_ShowFromNext);
			// 
			// infoPage1
			// 
			this.infoPage1.BackColor = System.Drawing.Color.White;
			this.infoPage1.Controls.Add(this.label8);
			this.infoPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoPage1.Image = ((System.Drawing.Image)(resources.GetObject("infoPage1.Image")));
			this.infoPage1.Location = new System.Drawing.Point(0, 0);
			this.infoPage1.Name = "infoPage1";
			this.infoPage1.PageText = "You have successfully generated the requested report.";
			this.infoPage1.PageTitle = "Report generation complete";
			this.infoPage1.Size = new System.Drawing.Size(492, 313);
			this.infoPage1.TabIndex = 3;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(172, 284);
			this.label8.Name = "label8";
			this.label8.TabIndex = 10;
			this.label8.Text = "Press Finish to exit";
			// 
			// timPPP
			// 
			this.timPPP.Tick += new System.EventHandler(this.timPPP_Tick);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(492, 361);
			this.ControlBox = false;
			this.Controls.Add(this.wizard1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(436, 332);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Server Inspector Report Wizard";
			this.wizard1.ResumeLayout(false);
			this.wizardPage5.ResumeLayout(false);
			this.wpFilter.ResumeLayout(false);

			this.wizardPage2.ResumeLayout(false);
			this.wpChooseRoute.ResumeLayout(false);
			this.hdrChooseRoute.ResumeLayout(false);
			this.wizardPage1.ResumeLayout(false);
			this.infoContainer1.ResumeLayout(false);
			this.wizardPage3.ResumeLayout(false);
			this.infoPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Called before any form is created so that controls pick up the themed look.
			Application.EnableVisualStyles ();
			Application.DoEvents ();
			Application.Run(new Form1());
		}

		private void wizardPage2_ShowFromNext(object sender, System.EventArgs e)
		{	
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void wpPPP_ShowFromNext(object sender, System.EventArgs e)
		{
			// Turns off all three navigation buttons; wizardPage3_ShowFromNext turns them back on.
			wizard1.NextEnabled = false;
			wizard1.BackEnabled = false;
			wizard1.CancelEnabled = false;
			timPPP.Interval = 100;
			timPPP.Enabled = true;
		}

		private void timPPP_Tick(object sender, System.EventArgs e)
		{
		}

		private void wizardPage3_ShowFromNext(object sender, System.EventArgs e)
		{
			// The finish page restores Next, Back and Cancel in case an earlier page disabled
			// them.
			wizard1.NextEnabled = true;
			wizard1.BackEnabled = true;
			wizard1.CancelEnabled = true;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Jumps straight back to the welcome page instead of one page at a time.
			wizard1.BackTo(wizardPage1);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			wizard1.Back();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// Jumps forward directly to the finish page.
			wizard1.NextTo(wizardPage3);
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			wizard1.Next();
		}

		private void wpButtonJump_Close(object sender, Gui.Wizard.PageEventArgs e)
		{
			MessageBox.Show("This happened in the Close Event");
		}

		private void wpValidationDemo_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
		}

		private void btnQuickFill_Click(object sender, System.EventArgs e)
		{
		}

		private string getAppPath()
		{
			// Reads the install folder from the AppPath value under a fixed key in HKLM.
			RegistryKey rk = Registry.LocalMachine.OpenSubKey (@"SOFTWARE\BrivoRio\Server Inspector");
		
			if (rk == null) 
			{
				// With an empty result, every built path starts with a backslash and so resolves
				// against the root of the current drive.
				return string.Empty;
			}

			// A missing AppPath value comes back as null, and Convert.ToString turns that into an
			// empty string.
			string AppPath = Convert.ToString (rk.GetValue ("AppPath"));
			rk.Close ();
			return AppPath;
		}

		private bool AppLangIsEnglish()
		{
			// Because this returns true, the English text is always chosen in DoLocalize and in
			// the cancel prompt.
			return true;
		}

		private void wizard1_CloseFromCancel(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string msg   = string.Empty;
			string title = string.Empty;

			if (AppLangIsEnglish ()) 
			{
				msg   = "Do you really want to exit?";
				title = "Exit";
			}
			
			else 
			{
				msg = "Möchten Sie wirklich beenden?";
				title = "Beenden";
			}

			if (MessageBox.Show (this, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
			{
				// Cancelling the event keeps the wizard open; answering Yes lets it close.
				e.Cancel = true;
			}
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void wizardPage4_Show(object sender, System.EventArgs e)
		{
		}

		private void wpChooseRoute_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
		}

		private void wpLicenceValidate_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
		{
			// Setting e.Page redirects the Back move to wpChooseRoute instead of the previous
			// page.
			e.Page = wpChooseRoute;
		}

		private void wizard1_Load(object sender, System.EventArgs e)
		{
			// Only the displayed text uses this format; Value.ToString() elsewhere still follows
			// the current culture.
			dtpFrom.Format = DateTimePickerFormat.Custom;
			dtpFrom.CustomFormat = "MM/dd/yyyy";
			dtpTo.Format = DateTimePickerFormat.Custom;
			dtpTo.CustomFormat = "MM/dd/yyyy";
		}

		private void DoLocalize ()
		{
			Wizard w = wizard1;
			WizardPage p = wpChooseRoute;

			if (AppLangIsEnglish()) 
			{
				w.btnBack.Text = "< Back";
				w.btnNext.Text = "Next >";
				
				// The index lookups depend on the order of Controls.Add in InitializeComponent: 0
				// label2, 1 label1, 2 rbDetailedReport, 3 the header (skipped), 4 rbSummaryReport.
				// If that order changes, the as-casts yield null and the Text assignments throw.
				Label lblShort = p.Controls [0] as Label;
				lblShort.Text = "This report type will create a summary about the availability of the selected ressources";

				Label lblFull = p.Controls [1] as Label;
				lblFull.Text = "This report type will create a detailed overview of down- and uptimes";
				
				RadioButton rbFull = p.Controls [2] as RadioButton;
				rbFull.Text = "Create detailed report";
				
				RadioButton rbShort = p.Controls [4] as RadioButton;
				rbShort.Text = "Create Summary Report";
			}
			
			else 
			{
				// German texts for the same controls, chosen when AppLangIsEnglish returns false.
				w.btnBack.Text = "< Zurück";
				w.btnNext.Text = "Weiter >";
				
				Label lblShort = p.Controls [0] as Label;
				lblShort.Text = "Dieser Report erzeugt eine Zusammenfassung der Up- und Downzeiten";
				
				Label lblFull = p.Controls [1] as Label;
				lblFull.Text = "Dieser Report erzeugt eine detailierte Übersicht der selektierten Ressourcen";
				
				RadioButton rbFull = p.Controls [2] as RadioButton;
				rbFull.Text = "Detailierter Report";
				
				RadioButton rbShort = p.Controls [4] as RadioButton;
				rbShort.Text = "Zusammenfassung";
			}
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
	
		}

		private void wizardPage4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void wpChooseRoute_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void wpFilter_ShowFromNext(object sender, System.EventArgs e)
		{
			// The list is rebuilt on every forward visit, so earlier check marks are lost.
			this.clbRessources.Items.Clear ();

			ArrayList RessourceList = new ArrayList ();
		
			using (OleDbConnection conn = new OleDbConnection("provider=Microsoft.JET.OLEDB.4.0;Data Source=" + getAppPath() + "\\Log\\log.mdb"))
			{
				OleDbCommand sqlCmd       = new OleDbCommand ();
				// GROUP BY yields one row for each distinct resource name.
				sqlCmd.CommandText        = "SELECT Ressource FROM Log GROUP BY Ressource";
				sqlCmd.Connection         = conn;
				conn.Open();
				
				OleDbDataReader dr = sqlCmd.ExecuteReader();
				
				while(dr.Read())
				{
					// Null resource names are skipped, so they never reach the list.
					if (dr.IsDBNull(0) == false)
					{
						RessourceList.Add(dr.GetString(0));
					}
				}
				
				dr.Close();
				conn.Close();
			}

			for (int i=0;i <RessourceList.Count;i++)
			{
				String host = string.Empty;

				// Opens a separate connection for each resource to look up its host.
				using (OleDbConnection conn = new OleDbConnection("provider=Microsoft.JET.OLEDB.4.0;Data Source=" + getAppPath() + "\\Log\\log.mdb"))
				{
					OleDbCommand sqlCmd       = new OleDbCommand ();
					sqlCmd.CommandText        = "SELECT DISTINCT Host FROM Log WHERE Ressource=?";
					sqlCmd.Parameters.AddWithValue ("@Ressource", RessourceList[i].ToString ());
					sqlCmd.Connection         = conn;
					conn.Open();
					
					// ExecuteScalar returns only the first row's host, so a resource logged from
					// several hosts shows just one of them. No row or a DBNull becomes an empty
					// string.
					host = Convert.ToString (sqlCmd.ExecuteScalar ());
					conn.Close();
				}

				// The "host - resource" layout is split again at the first " - " in
				// wizardPage5_ShowFromNext.
				this.clbRessources.Items.Add (host + " - " + RessourceList[i].ToString (), true);
			}
		}
		
		private string FormatDateTime (string DateTimeValue)
		{
			// Keeps the text before the first space and reads it as dd?MM?yyyy by position. For
			// example, "05.03.2006 14:00:00" gives "05.03.2006", which becomes "03/05/2006" for
			// the Jet # date literal. Input without a space makes IndexOf return -1, and Substring
			// then throws.
			string dt = DateTimeValue.Substring (0, DateTimeValue.IndexOf(" "));

			string month = dt.Substring (3, 2);
			string day = dt.Substring (0, 2);
			string year = dt.Substring (6, 4);

			dt = month + "/" + day + "/" + year;
			return dt;
		}

		private void GenerateRessourceReport (string Ressource, string FromDate, string ToDate)
		{
			ArrayList Records = new ArrayList ();
			// Keyed by the CheckTime text. Two rows with the same time share one entry whose value
			// joins both statuses with a comma, and that value never equals "1".
			NameValueCollection StatusList = new NameValueCollection ();

			using (OleDbConnection conn = new OleDbConnection("provider=Microsoft.JET.OLEDB.4.0;Data Source=" + getAppPath() + "\\Log\\log.mdb"))
			{
				// The dates go into the SQL as # literals without a time part. With the To date
				// already moved forward a day by the caller, the whole To day is covered.
				string strCmd = "SELECT CheckTime, CheckStatus FROM Log WHERE CheckTime BETWEEN #" + FormatDateTime (FromDate) + "# AND #" + FormatDateTime (ToDate) + "# AND Ressource=?";
				OleDbDataAdapter myAdapter = new OleDbDataAdapter (strCmd, conn);
				myAdapter.SelectCommand.Parameters.AddWithValue ("@Ressource", Ressource);
				DataSet myDataSet = new DataSet ();
				myAdapter.Fill (myDataSet, "Log");
				DataTable myDataTable = myDataSet.Tables["Log"];
				
				for (int i=0;i<myDataTable.Rows.Count;i++)
				{
					DataRow myDataRow = myDataTable.Rows [i];					
					StatusList.Add (myDataRow ["CheckTime"].ToString (), myDataRow ["CheckStatus"].ToString ());
				}
			}

			// Collapses the rows into runs of equal status in the order the adapter returned them.
			// Example: statuses 1,1,0,1 at t0..t3. At t2 it writes t0-t2 OK and restarts at t2. At
			// t3 it writes t2-t3 Failure, restarts at t3, and then, as the last row, writes t3-t3
			// OK.
			if (StatusList.Count > 0) 
			{
				DateTime start = new DateTime ();
				DateTime end = new DateTime ();
				bool status = true;
				bool newstatus = true;
				start = Convert.ToDateTime (StatusList.GetKey (0)); 
			
				if (StatusList.Get (0) == "1")
					status = true;
				else
					status = false;

				for (int i=0;i<StatusList.Count;i++)
				{
					
					if (StatusList.Get (i) == "1")
						newstatus = true;
					else
						newstatus = false;

					if (newstatus != status) 
					{
						// A run ends at the time of the first row with the other status, so
						// adjacent runs share that time.
						end = Convert.ToDateTime(StatusList.GetKey (i));
						
						if (status == true)
							Records.Add (start.ToString () + "-" + end.ToString () + " - OK");
						else
							Records.Add (start.ToString () + "-" + end.ToString () + " - Failure");

						start = Convert.ToDateTime(StatusList.GetKey (i));

						if (StatusList.Get (i) == "1")
							status = true;
						else
							status = false;
					}

					// The final row always closes the open run, using that row's own status. A
					// single row gives a zero-length run.
					if (i == StatusList.Count - 1) 
					{
						end = Convert.ToDateTime(StatusList.GetKey (i));
						
						if (StatusList.Get (i) == "1")
							Records.Add (start.ToString () + "-" + end.ToString () + " - OK");
						else
							Records.Add (start.ToString () + "-" + end.ToString () + " - Failure");
					}
				}

				//Saving all Events to a temp file - to avoid multiple SQL queries for generating Up & Downtimes
				string TempFileName = System.IO.Path.GetFileName (System.IO.Path.GetTempFileName());

				// Each temp file holds the resource name first, then lines of the form "start-end
				// - OK" or "start-end - Failure". AppendText creates the file, which ParseFrom,
				// ParseTo and the report builders later read. Nothing is written when the range
				// holds no rows.
				using (StreamWriter SW = File.AppendText (getAppPath() + "\\Temp\\" + TempFileName)) 
				{
					SW.WriteLine (Ressource);
					for (int i=0;i<Records.Count;i++) 
					{
						SW.WriteLine (Records[i].ToString ());
					}
				}
			}
		}

		/// <summary>
		/// Reads every line of the given temp file and runs ParseStatus on each line, the name line
		/// included.
		/// </summary>
		private void CreateSummaryReport (string tempFile)
		{
			ArrayList Ressource = new ArrayList ();

			string line = "";
			StreamReader sr = new StreamReader(tempFile);

			while ((line = sr.ReadLine()) != null) 
			{
				Ressource.Add (line);			
			}
			sr.Close();

			for (int i=0;i<Ressource.Count;i++)
			{
				ParseStatus (Ressource [i].ToString ());
			}
		}

		/// <summary>
		/// Returns the first line of a temp file, which GenerateRessourceReport always writes as
		/// the resource name.
		/// </summary>
		private string GetRessourceNameFromTempFile (string tempFile)
		{
			StreamReader SR = new StreamReader (tempFile);
			string name = SR.ReadLine();
			SR.Close ();

			return name;  			
		}

		private bool ParseStatus (string line)
		{
			// Looks only at the last two characters, so "Failure" lines read as false. A name line
			// counts as OK only if it happens to end in "OK". A line shorter than two characters
			// makes Substring throw.
			string status = line.Substring(line.Length-2);
			if (status == "OK")
				return true;
			else
				return false;
		}

		private string ParseFrom (string line)
		{
			// Everything before the first '-'. This works only while the culture's date text
			// contains no hyphen.
			return line.Substring (0, line.IndexOf("-"));
		}
	
		private string ParseTo (string line)
		{
			// Takes exactly 19 characters after the first '-', the length of a "dd.MM.yyyy
			// HH:mm:ss" timestamp.
			return line.Substring (line.IndexOf("-") + 1, 19);
		}

		private string ParseSum (string line)
		{
			// The position checks ('.' at index 2, ':' at index 13) accept only "dd.MM.yyyy
			// HH:mm:ss" lines, which keeps the name line out. Example: "01.02.2006
			// 10:00:00-01.02.2006 12:30:15 - OK" gives "0 days 2 hours 30 minutes 15 seconds".
			if (line.Length > 20)
			{
				if (line.IndexOf (".", 2, 1) == 2 && line.IndexOf (":", 13, 1) == 13)
				{
					string FromTime = ParseFrom (line);
					string ToTime = ParseTo (line);
					
					DateTime from = Convert.ToDateTime (FromTime);
					DateTime to = Convert.ToDateTime (ToTime);
					
					TimeSpan ts = to.Subtract (from);
					
					return ts.Days.ToString () + " days " + ts.Hours.ToString () + " hours " + ts.Minutes.ToString () + " minutes " + ts.Seconds.ToString () + " seconds";
				}
				
				else
				{
					return string.Empty;
				}
			}
			
			else
			{
				return string.Empty;
			}
		}

		private TimeSpan ParseSumTimeSpan (string line)
		{
			// Applies the same checks as ParseSum but returns the span itself. Any line that fails
			// them, such as the name line, adds a zero span.
			TimeSpan ts = new TimeSpan ();

			if (line.Length > 20)
			{

				if (line.IndexOf (".", 2, 1) == 2 && line.IndexOf (":", 13, 1) == 13)
				{
					string FromTime = ParseFrom (line);
					string ToTime = ParseTo (line);

					DateTime from = Convert.ToDateTime (FromTime);
					ts = Convert.ToDateTime (ToTime).Subtract (from);

					return ts;
				}
				else 
				{
					return ts;
				}
			}
			else 
			{
				return ts;
			}
		}

		private void GenerateHTMLSummaryReport (string tempDir)
		{
			DirectoryInfo TempDir = new DirectoryInfo (tempDir);
			// Each *.tmp file left in the Temp folder becomes one table in the report.
			FileInfo[] files = TempDir.GetFiles ("*.tmp");

			ArrayList HTML = new ArrayList ();

			HTML.Add (@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"">");
			HTML.Add (@"");
			HTML.Add (@"<html>");
			HTML.Add (@"<head>");
			HTML.Add (@"	<title>Server Inspector - Summary Report</title>");
			HTML.Add (@"    <style type=""text/css"">");
			HTML.Add (@"      body {margin:5px; padding:0px; border:0px; font:11px Verdana,Arial,Helvetica,non-serif; font-size:12px; color:#000;}");
			HTML.Add (@"      table {padding:0px; font:11px Verdana,Arial,Helvetica,non-serif; font-size:11px;}");
			HTML.Add (@"      a {text-decoration:none;}");
			HTML.Add (@"    </style>");
			HTML.Add (@"</head>");
			HTML.Add (@"<body>");
			HTML.Add (@"<img src=""images/logo.jpg"">"); 
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");
			HTML.Add (@"<div style=""font-size:12px; font-weight:bold"">Summary Report:</div>");
			HTML.Add (@"<div style=""font-size:11px;"">From " + this.dtpFrom.Value.ToShortDateString () + " - " + this.dtpTo.Value.ToShortDateString () + "</div>");
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");

			foreach (FileInfo file in files) 
			{
				HTML.Add (@"<table style=""border-collapse:collapse; width:700px; border:1px solid #979696"">");
				HTML.Add (@"  <tr style=""background-color:#3A6EA5; color:#EFECEC; font-weight:bold"">");
				// The table title is the resource name from the file's first line.
				HTML.Add (@"    <td colspan=""5"">&nbsp;127.0.0.1 - " + GetRessourceNameFromTempFile (file.FullName) + "</td>");
				HTML.Add (@"  </tr>");
				HTML.Add (@"  <tr style=""background-color:#000000; color:#EFECEC;"">");
				HTML.Add (@"    <td style=""width:300px"">Up</td>");
				HTML.Add (@"    <td style=""width:300px"">Down</td>");
				HTML.Add (@"  <tr>");
				// Both cells re-read the whole file through ComputeUpTime and ComputeDownTime.
				HTML.Add (@"    <td>" + ComputeUpTime (file.FullName) + "</td>");
				HTML.Add (@"    <td>" + ComputeDownTime (file.FullName) + "</td>");
				HTML.Add (@"  </tr>");
				HTML.Add (@"</table>");
				HTML.Add (@"<br>");
				HTML.Add (@"<br>");
			}

			HTML.Add (@"<div style=""font-size:9px;"">&copy; 2006 BrivoRio IT-Solutions. All rights reserved.</div>");
			HTML.Add (@"");
			HTML.Add (@"</body>");
			HTML.Add (@"</html>");

			// CreateText empties or creates the report file, so the append below starts from
			// nothing rather than adding to an older report.
			using (StreamWriter SW = File.CreateText (this.getAppPath() + @"\Report\summary.html"))
			{
			}

			using (StreamWriter SW = File.AppendText (this.getAppPath() + @"\Report\summary.html"))
			{
				for (int i=0;i<HTML.Count;i++) 
				{
					SW.WriteLine (HTML[i].ToString ());
				}
			}
		}

		/// <summary>
		/// Sums the spans of the lines that ParseStatus marks as OK. Days are shown separately, so
		/// the hours value stays below 24.
		/// </summary>
		private string ComputeUpTime (string fileName)
		{

			ArrayList Ressource = new ArrayList ();

			string line = "";
			StreamReader sr = new StreamReader(fileName);

			while ((line = sr.ReadLine()) != null) 
			{
				Ressource.Add (line);			
			}
			sr.Close();

			TimeSpan ts = new TimeSpan ();

			for (int i=0;i<Ressource.Count;i++)
			{
				if (ParseStatus (Ressource [i].ToString ())) 
					ts = ts + ParseSumTimeSpan (Ressource[i].ToString ());
			}
			
			return ts.Days.ToString () + " days " + ts.Hours.ToString () + " hours " + ts.Minutes.ToString () + " minutes " + ts.Seconds.ToString () + " seconds";
		}

		/// <summary>
		/// Same as ComputeUpTime for the lines that do not end in "OK". The name line adds nothing,
		/// because ParseSumTimeSpan returns zero for it.
		/// </summary>
		private string ComputeDownTime (string fileName)
		{

			ArrayList Ressource = new ArrayList ();

			string line = "";
			StreamReader sr = new StreamReader(fileName);

			while ((line = sr.ReadLine()) != null) 
			{
				Ressource.Add (line);			
			}
			sr.Close();

			TimeSpan ts = new TimeSpan ();

			for (int i=0;i<Ressource.Count;i++)
			{
				if (!ParseStatus (Ressource [i].ToString ())) 
					ts = ts + ParseSumTimeSpan (Ressource[i].ToString ());
			}
			
			return ts.Days.ToString () + " days " + ts.Hours.ToString () + " hours " + ts.Minutes.ToString () + " minutes " + ts.Seconds.ToString () + " seconds";
		}

		private void GenerateHTMLDetailedReport (string tempDir)
		{
			DirectoryInfo TempDir = new DirectoryInfo (tempDir);
			FileInfo[] files = TempDir.GetFiles ("*.tmp");

			ArrayList HTML = new ArrayList ();

			HTML.Add (@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"">");
			HTML.Add (@"");
			HTML.Add (@"<html>");
			HTML.Add (@"<head>");
			HTML.Add (@"	<title>Server Inspector - Detailed Report</title>");
			HTML.Add (@"    <style type=""text/css"">");
			HTML.Add (@"      body {margin:5px; padding:0px; border:0px; font:11px Verdana,Arial,Helvetica,non-serif; font-size:12px; color:#000;}");
			HTML.Add (@"      table {padding:0px; font:11px Verdana,Arial,Helvetica,non-serif; font-size:11px;}");
			HTML.Add (@"      a {text-decoration:none;}");
			HTML.Add (@"    </style>");
			HTML.Add (@"</head>");
			HTML.Add (@"<body>");
			HTML.Add (@"<img src=""images/logo.jpg"">"); 
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");
			HTML.Add (@"<div style=""font-size:12px; font-weight:bold"">Detailed Report:</div>");
			HTML.Add (@"<div style=""font-size:11px;"">From " + this.dtpFrom.Value.ToShortDateString () + " - " + this.dtpTo.Value.ToShortDateString () + "</div>");
			HTML.Add (@"<br>");
			HTML.Add (@"<br>");

			foreach (FileInfo file in files) 
			{
				ArrayList Ressource = new ArrayList ();
				
				string line = "";
				StreamReader sr = new StreamReader(file.FullName);
				
				while ((line = sr.ReadLine()) != null) 
				{
					Ressource.Add (line);			
				}
				sr.Close();
				if (Ressource.Count > 0)
				{
					// Drops the resource-name line so that only run lines become table rows. The
					// name is read again for the title.
					Ressource.RemoveAt (0);
				}
				HTML.Add (@"<table style=""border-collapse:collapse; width:700px; border:1px solid #979696"">");
				HTML.Add (@"  <tr style=""background-color:#3A6EA5; color:#EFECEC; font-weight:bold"">");
				HTML.Add (@"    <td colspan=""5"">&nbsp;127.0.0.1 - " + GetRessourceNameFromTempFile (file.FullName) + "</td>");
				HTML.Add (@"  </tr>");
				HTML.Add (@"  <tr style=""background-color:#000000; color:#EFECEC;"">");
				HTML.Add (@"    <td></td>");
				HTML.Add (@"    <td style=""width:70px"">Status</td>");
				HTML.Add (@"    <td style=""width:150px"">From</td>");
				HTML.Add (@"    <td style=""width:150px"">To</td>");
				HTML.Add (@"    <td style=""width:300px"">Duration</td>");
				
				
				// One row per run: status icon, status text, start, end and duration. The image
				// paths are relative to the report file's folder.
				for (int i=0;i<Ressource.Count;i++)
				{
					HTML.Add (@"  <tr>");
			
					
					if (ParseStatus (Ressource[i].ToString ())) 
					{					
						HTML.Add (@"    <td><img src=""images/ok_white.jpg""></td>");
						HTML.Add (@"    <td>OK</td>");
					}
					else 
					{
						HTML.Add (@"    <td><img src=""images/failed_white.jpg""></td>");
						HTML.Add (@"    <td>Failed</td>");
					}
						
					HTML.Add (@"    <td>" + ParseFrom (Ressource[i].ToString ()) + "</td>");
					HTML.Add (@"    <td>" + ParseTo (Ressource[i].ToString ()) + "</td>");
					HTML.Add (@"    <td>" + ParseSum (Ressource[i].ToString ()) + "</td>");
					HTML.Add (@"  </tr>");
				}
				HTML.Add (@"</table>");
				HTML.Add (@"<br>");
				HTML.Add (@"<br>");
			}

			HTML.Add (@"<div style=""font-size:9px;"">&copy; 2006 BrivoRio IT-Solutions. All rights reserved.</div>");
			HTML.Add (@"");
			HTML.Add (@"</body>");
			HTML.Add (@"</html>");

			// The detailed report goes to report.html; the summary uses summary.html, so each kind
			// keeps its own file.
			using (StreamWriter SW = File.CreateText (this.getAppPath() + @"\Report\report.html"))
			{
			}

			using (StreamWriter SW = File.AppendText (this.getAppPath() + @"\Report\report.html"))
			{
				for (int i=0;i<HTML.Count;i++) 
				{
					SW.WriteLine (HTML[i].ToString ());
				}
			}		
		}

		private void wizardPage5_ShowFromNext(object sender, System.EventArgs e)
		{
			
			// Old .tmp files are removed first so the report holds only the resources generated
			// now, each with the empty file of the same name that GetTempFileName left in the
			// system temp folder. The temp files are built when this page is shown, and
			// CloseFromNext later turns them into the chosen format.
			DirectoryInfo CleanTemp = new DirectoryInfo (this.getAppPath() + @"\Temp");
			FileInfo[] tempFiles = CleanTemp.GetFiles ("*.tmp");
			foreach (FileInfo f in tempFiles) 
			{
				File.Delete (System.IO.Path.Combine (System.IO.Path.GetTempPath (), f.Name));
				f.Delete();
			}
	
			for (int i=0;i<this.clbRessources.Items.Count;i++) 
			{
				// With "All ressources" selected, every entry is generated whatever its check
				// mark; otherwise only checked entries are.
				if (this.rbAllRessources.Checked) 
				{
					string ressource = this.clbRessources.Items[i].ToString ();
					// Takes the text after the first " - ", matching the "host - resource" items
					// built in wpFilter_ShowFromNext.
					ressource = ressource.Substring (ressource.IndexOf (" - ") + 3);
					
					// The To date is moved forward one day so that the query's midnight bound
					// still includes every check on the To day itself.
					this.GenerateRessourceReport (ressource, this.dtpFrom.Value.ToString (), this.dtpTo.Value.AddDays (1).ToString());
				}
				else if (this.clbRessources.GetItemChecked (i))
				{
					string ressource = this.clbRessources.Items[i].ToString ();
					ressource = ressource.Substring (ressource.IndexOf (" - ") + 3);

					this.GenerateRessourceReport (ressource, this.dtpFrom.Value.ToString (), this.dtpTo.Value.AddDays (1).ToString());
				}
			}
		}

		/// <summary>
		/// Writes per resource the name, one "Up: ... - Down:..." line, and two blank separator
		/// lines.
		/// </summary>
		private void GenerateTXTSummaryReport (string tempDir)
		{
			DirectoryInfo TempDir = new DirectoryInfo (tempDir);
			FileInfo[] files = TempDir.GetFiles ("*.tmp");

			ArrayList TXT = new ArrayList ();
			
			foreach (FileInfo file in files) 
			{	
				string ressource = string.Empty;
				
				TXT.Add (this.GetRessourceNameFromTempFile (file.FullName));
				ressource = "Up: " + ComputeUpTime (file.FullName) + " - Down:" + ComputeDownTime(file.FullName);
				TXT.Add (ressource);
				TXT.Add (string.Empty);
				TXT.Add (string.Empty);
			}


			using (StreamWriter SW = File.CreateText (this.getAppPath() + @"\Report\summary.txt"))
			{
			}

			using (StreamWriter SW = File.AppendText (this.getAppPath() + @"\Report\summary.txt"))
			{
				for (int i=0;i<TXT.Count;i++) 
				{
					SW.WriteLine (TXT[i].ToString ());
				}
			}
		}

		private void GenerateTXTDetailedReport (string tempDir)
		{
			DirectoryInfo TempDir = new DirectoryInfo (tempDir);
			FileInfo[] files = TempDir.GetFiles ("*.tmp");

			ArrayList TXT = new ArrayList ();
			string ressource = string.Empty;
			int line_count = 0;
			
			foreach (FileInfo file in files) 
			{ 
				string line = "";
				StreamReader sr = new StreamReader (file.FullName);
				
				while ((line = sr.ReadLine()) != null) 
				{
					// Each line gets " - " and its duration appended. For the name line, ParseSum
					// usually gives an empty string.
					line = line + " - " + ParseSum (line);

					// For the first line of each file, every " - " is removed, including any
					// inside the name: "Web - 80" becomes "Web80".
					if (line_count == 0) 
						line = line.Replace (" - ","");

					TXT.Add (line);
					line_count = line_count + 1;
				}

				TXT.Add (string.Empty);
				TXT.Add (string.Empty);
				// The counter is reset so that the next file's first line is again treated as its
				// name line.
				line_count = 0;
				sr.Close ();
			}

			using (StreamWriter SW = File.CreateText (this.getAppPath() + @"\Report\report.txt"))
			{
			}

			using (StreamWriter SW = File.AppendText (this.getAppPath() + @"\Report\report.txt"))
			{
				for (int i=0;i<TXT.Count;i++) 
				{
					SW.WriteLine (TXT[i].ToString ());
				}
			}
			
		}

		private void wizardPage2_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
			// Equal dates pass; only From later than To is rejected. Only the days count, as the
			// pickers show them and the report reads them.
			if (DateTime.Compare (this.dtpFrom.Value.Date, this.dtpTo.Value.Date) > 0) 
			{
				MessageBox.Show ("The From date must occour before the To date", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Setting e.Page to this same page keeps the wizard here instead of moving on.
				e.Page = wizardPage2;
			}
		}

		private void rbChooseRessources_CheckedChanged(object sender, System.EventArgs e)
		{
			// The checked list can be edited only while "The following ressources" is selected.
			this.clbRessources.Enabled = this.rbChooseRessources.Checked;
		}

		private void wizardPage5_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
			// Temp files were already written when this page was shown; here only the chosen
			// format is built from them.
			if (this.rbDetailedReport.Checked) 
			{
				//Detailed
				if (this.rbHTML.Checked) 
				{
					this.GenerateHTMLDetailedReport (this.getAppPath() + @"\Temp");
				}
				else 
				{
					this.GenerateTXTDetailedReport (this.getAppPath() + @"\Temp");
				}
				
				// Process.Start opens the report with the program that the shell associates with
				// its extension.
				if (this.rbHTML.Checked)
					Process.Start (this.getAppPath () + @"\Report\report.html");
				else
					Process.Start (this.getAppPath () + @"\Report\report.txt");
			}
			else 
			{
				//Summary
				if (this.rbHTML.Checked) 
				{
					this.GenerateHTMLSummaryReport (this.getAppPath() + @"\Temp");
				} 
				else
				{
					this.GenerateTXTSummaryReport (this.getAppPath() + @"\Temp");
				}

				if (this.rbHTML.Checked)
					Process.Start (this.getAppPath () + @"\Report\summary.html");
				else
					Process.Start (this.getAppPath () + @"\Report\summary.txt");

			}
		}

		private void button2_Click_1(object sender, System.EventArgs e)
		{
			
		}
	}
}
