using System;
using System.Drawing;
using System.Windows.Forms;

using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Util;
using EnterpriseDT.Util.License;
using Scripting.Upgrade;

namespace Bootstrap
{
	/// <summary>
	/// Runs the installer's steps through a Sequence when shown, lists their progress and closes when done.
	/// </summary>
	class MainForm : Form
	{
		private static EnterpriseDT.Util.Debug.Logger log = EnterpriseDT.Util.Debug.Logger.GetLogger("MainForm");

		private ConfigInstaller installer;
		private bool freeMode;
		private int exitCode = 2;
		private ListBox progressList = new ListBox();
		private ProgressBar progressBar = new ProgressBar();

		internal MainForm(ConfigInstaller installer)
		{
			this.installer = installer;
			Text = "Configuration";
			ClientSize = new Size(420, 200);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			progressBar.Dock = DockStyle.Bottom;
			progressList.Dock = DockStyle.Fill;
			Controls.Add(progressList);
			Controls.Add(progressBar);
			installer.Error += delegate(object sender, Scripting.Events.ErrorEventArgs e) { log.Error("Script error {0}: {1}", e.ErrorCode(), e.Message); };
		}

		internal void SetFreeMode(bool freeMode)
		{
			this.freeMode = freeMode;
		}

		internal int GetExitCode()
		{
			return exitCode;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Sequence sequence = new Sequence();
			sequence.Trace += ShowProgress;
			sequence.WhenError(delegate(Exception error)
			{
				MsgBox.Show(this, error);
				Close();
			});
			sequence.WhenFinished(delegate
			{
				exitCode = 0;
				Close();
			});
			try
			{
				var scripts = installer.GetScripts();
				progressBar.Maximum = scripts.Count + 2;
				if (scripts.Count == 0)
					sequence.WriteTrace("Database {0} is up to date", installer.GetDatabasePath());
				foreach (UpgradeScript script in scripts)
				{
					sequence.WriteTrace("Running {0}", System.IO.Path.GetFileName(script.FilePath()));
					sequence.OnWorkerThread(delegate { installer.RunScript(script); });
				}
				if (freeMode)
				{
					sequence.WriteTrace("Installing the Free edition");
					sequence.OnWorkerThread(delegate { installer.SetEdition(Edition.Free); });
				}
				if (installer.GetManagerPath() != null)
				{
					sequence.WriteTrace("Writing the manager's connection settings to {0}", installer.GetManagerPath());
					sequence.OnWorkerThread(delegate { installer.WriteManagerSettings(); });
				}
				sequence.WriteTrace("Done");
			}
			catch (Exception error)
			{
				MsgBox.ShowAndLog(this, error, log);
				Close();
				return;
			}
			sequence.Execute();
		}

		private void ShowProgress(string message)
		{
			log.Info(message);
			AsyncRunner.RunGUI(delegate
			{
				progressList.Items.Add(message);
				if (progressBar.Value < progressBar.Maximum)
					progressBar.Value++;
			});
		}
	}
}
