using System;
using System.Threading;

namespace EnterpriseDT.Net.FtpServer.Utility
{
	public delegate void Runner();

	public delegate void AsyncAction(Sequence sequence);

	public delegate void AsyncRunnerErrorHandler(Exception error);

	public delegate void AsyncActionTraceHandler(string message);

	/// <summary>
	/// Runs a step either on a worker thread or on the GUI thread (the thread whose
	/// synchronization context was current when a step was first run from it).
	/// </summary>
	public class AsyncRunner
	{
		private static SynchronizationContext guiContext;

		public static void Run(bool onGui, Runner runner)
		{
			if (onGui)
				RunGUI(runner);
			else
				RunBackground(runner);
		}

		public static void RunBackground(Runner runner)
		{
			CaptureGuiContext();
			ThreadPool.QueueUserWorkItem(delegate { runner(); });
		}

		public static void RunGUI(Runner runner)
		{
			CaptureGuiContext();
			if (guiContext == null || guiContext == SynchronizationContext.Current)
				runner();
			else
				guiContext.Post(delegate { runner(); }, null);
		}

		private static void CaptureGuiContext()
		{
			if (guiContext == null && SynchronizationContext.Current is System.Windows.Forms.WindowsFormsSynchronizationContext)
				guiContext = SynchronizationContext.Current;
		}
	}
}
