/*
 * Runs a queue of steps one after another, each on the GUI thread or a worker thread through
 * AsyncRunner, and can also feed steps lazily from an iterator of RunInfo directives. Execute
 * keeps a snapshot of the queue for Reset, then runNextAction takes the head, runs it and
 * schedules the next take on a background thread. Steps added while a run is in progress are
 * inserted ahead of the remaining queue, so work added by a step runs next. Abort flags the run to
 * stop and releases any pause; Reset restores the snapshot so Execute can run it again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using EnterpriseDT.Util.Debug;


namespace EnterpriseDT.Net.FtpServer.Utility
{
	public class Sequence {
		private static readonly Logger log = Logger.GetLogger("Sequence");

		/// <summary>
		/// Raised on the GUI thread when a step throws; the run then stops without raising
		/// Finished.
		/// </summary>
		public event AsyncRunnerErrorHandler Error;
		public event Runner Finished;
		public event AsyncActionTraceHandler Trace;

		/// <summary>
		/// Worker-thread pause queued after each UpdateGUI pump; zero still queues a zero-length
		/// sleep.
		/// </summary>
		public int UpdateGUIDelayMillis { get; set; }

		public Sequence OnGuiThread(AsyncAction action)
		{
			return addStep(true, action);
		}

		public Sequence OnWorkerThread(AsyncAction action)
		{
			return addStep(false, action);
		}

        public Sequence WhenError(AsyncRunnerErrorHandler errorHandler)
		{
			if(errorHandler != null)
			{
				Error += errorHandler;
			}

			return this;
		}

		public Sequence WhenFinished(Runner finished)
		{
			if(finished != null)
			{
				Finished += finished;
			}

			return this;
		}

		/// <summary>
		/// The message is formatted when the step runs, and only if a Trace handler is attached at
		/// that moment.
		/// </summary>
		public Sequence WriteTrace(string message, params object[] args)
		{
			return OnWorkerThread(delegate(Sequence seqn)
				{
					if(seqn.Trace != null)
					{
						seqn.Trace(String.Format(message, args));
					}
				});
		}

		private Sequence addStep(bool onGui, AsyncAction action)
		{
            SequenceStep node = new SequenceStep();
			node.action = action;
			node.runOnGui = onGui;

			// While running, lastActionFinished is the head of the remaining queue, so inserting
			// at its index keeps new steps in call order ahead of it, e.g. remaining [B, C] after
			// adding X then Y becomes [X, Y, B, C]; with nothing left it is null and the step is
			// appended.
			bool shouldBeInsertedFirst =
				isRunning &&
				lastActionFinished != null;

			if(!shouldBeInsertedFirst)
			{
				actions.Add(node);
			}
			else
			{
				int i = actions.IndexOf(lastActionFinished);
				actions.Insert(i, node);
			}

			return this;
		}

		public Sequence Add(Sequence sequence)
		{
			// Copies only the other sequence's steps, not its handlers, and places them by the
			// same rule as addStep.
			bool shouldBeInsertedFirst =
				isRunning &&
				lastActionFinished != null;

			if(!shouldBeInsertedFirst)
			{
				actions.AddRange(sequence.actions);
			}
			else
			{
				int index = actions.IndexOf(lastActionFinished);
				actions.InsertRange(index, sequence.actions);
			}

			return this;
		}

		public Sequence Add(IEnumerable<RunInfo> task)
		{
			// Begins with an OnGui directive so the iterator's first MoveNext runs on the GUI
			// thread.
			doAdd(RunInfo.OnGui(), task.GetEnumerator());
			return this;
		}

		/// <summary>
		/// Applies one directive, then queues a step that advances the iterator and recurses, so
		/// each yielded RunInfo becomes one step on the thread that NextTaskOnGUI picks.
		/// </summary>
		private Sequence doAdd(RunInfo runInfo, System.Collections.Generic.IEnumerator<RunInfo> task)
		{
			if(resetActionsToAdd)
			{
                finish();
				return this;
			}

			if(runInfo.Tasks != null)
			{
				// The nested iterator's steps keep being inserted ahead of this iterator's next
				// step, so the nested one runs to its end before this one resumes.
				Add(runInfo.Tasks);
			}

			if(runInfo.WaitHandle != null)
			{
				OnWorkerThread(
					delegate(Sequence s)
					{
						// Blocks a worker thread rather than the GUI thread until the handle is
						// signalled.
						runInfo.WaitHandle.WaitOne();
					});
			}

			if(runInfo.SleepMillis > 0)
			{
				Sleep(runInfo.SleepMillis);
			}

			// Raised at once on the thread running this step instead of being queued.
			if(runInfo.Message != null && Trace != null)
			{
                Trace(runInfo.Message);
			}

			if(runInfo.DoUpdateGUI)
			{
				UpdateGUI();
			}

			if(runInfo.Finished)
			{
				return this;
			}

			return
				addStep(
					runInfo.NextTaskOnGUI,
					delegate(Sequence seqn)
					{
                        // An ended iterator or a null yield stops pulling from this iterator; the
                        // steps already queued still run.
                        if(task.MoveNext() && task.Current != null)
                        {
                            seqn.doAdd(task.Current, task);
                        }
					});
		}

		public Sequence Sleep(int millis)
		{
			OnWorkerThread(
				delegate(Sequence seqn)
				{
					System.Threading.Thread.Sleep(millis);
				});

			return this;
		}

		public Sequence UpdateGUI()
		{
			// Static, so one delegate is created and shared by every sequence.
			if(updateFormDel == null)
			{
				updateFormDel = delegate(Sequence seqn)
				{
					Application.DoEvents();
				};
			}

			OnGuiThread(updateFormDel);

			Sleep(UpdateGUIDelayMillis);

			return this;
		}

		public bool WaitBeforeContinuing { get; set; } = false;

		/// <summary>
		/// Releases one pause set by WaitBeforeContinuing; a Set with no waiter lets the next wait
		/// pass at once.
		/// </summary>
		public void Continue()
		{
			waitHandle.Set();
		}

        private void finish()
        {
            if(Finished != null)
			{
				AsyncRunner.RunGUI(Finished);
			}
        }

		public void Execute()
		{
			// Steps added during the run are not in this snapshot, so Reset does not replay them.
			actionsToRun = new List<SequenceStep>(actions);
			runNextAction();
		}

		private void runNextAction()
		{
			// An empty queue or an abort ends the run and raises Finished on the GUI thread.
			if(actions.Count == 0 || resetActionsToAdd)
			{
                finish();
				return;
			}

			isRunning = true;

			SequenceStep action = actions[0];
			actions.RemoveAt(0);

			if(actions.Count > 0)
			{
				// Marks the insertion point that addStep and Add use while the run is in progress.
				lastActionFinished = actions[0];
			}
			else
			{
				lastActionFinished = null;
			}

			AsyncRunner.Run(
				action.runOnGui,
				delegate()
				{
					try
					{
						action.action(this);

						Runner nextAction = delegate()
						{
							// The wait happens on the background thread after the step has
							// finished; clearing the flag limits it to one pause per setting.
							if(WaitBeforeContinuing)
							{
								waitHandle.WaitOne();
								WaitBeforeContinuing = false;
							}

							runNextAction();
						};

						AsyncRunner.RunBackground(nextAction);
					}
					catch(Exception err)
					{
						// No next step is scheduled after an exception, so the run stops here with
						// the remaining steps still queued.
						if(Error != null)
						{
							AsyncRunner.RunGUI(delegate
													{
														Error(err);
                                                  });
						}

						log.Error(err);
					}
				});
		}

		public void Abort()
		{
			// Signalling frees a pending pause so runNextAction can see the flag and finish.
			resetActionsToAdd = true;
            waitHandle.Set();
			if(Trace != null)
			{
				Trace("ABORTED");
			}
		}

		public void Reset()
		{
			isRunning = false;
			lastActionFinished = null;
			// A fresh event drops any Continue signal that was not consumed.
			waitHandle = new AutoResetEvent(false);
			WaitBeforeContinuing = false;

			actions =
				new List<SequenceStep>(actionsToRun);

			resetActionsToAdd = false;
		}

		private List<SequenceStep> actions;
		private bool resetActionsToAdd;

		private bool isRunning = false;
		private List<SequenceStep> actionsToRun;
		private SequenceStep lastActionFinished;
		private AutoResetEvent waitHandle;

		public Sequence()
		{
			waitHandle = new AutoResetEvent(false);
			actions = new List<SequenceStep>();
			actionsToRun = new List<SequenceStep>();
		}

		private class SequenceStep
		{
			//an action to invoke in the sequence
			public AsyncAction action;

			//when true, the action should be run on the gui thread
			public bool runOnGui;
		}

		static private AsyncAction updateFormDel;
	}

	public class RunInfo
	{
		/// <summary>
		/// Whether the step that pulls the next directive runs on the GUI thread.
		/// </summary>
		public bool NextTaskOnGUI => runOnGUI;

        public bool DoUpdateGUI => redrawGUI;

        public WaitHandle WaitHandle => waitHandle;

        public int SleepMillis => sleepMillis;

        public IEnumerable<RunInfo> Tasks => tasks;

        public string Message => message;

        public bool Finished => finish;

		private bool runOnGUI;
		private bool redrawGUI;
		private bool waitBeforeContinuing;
		private string message;
		private IEnumerable<RunInfo> tasks;
		private bool finish;
		private WaitHandle waitHandle;
		private int sleepMillis;

        private RunInfo(bool nextTaskOnGUI, bool updateGUI, bool waitBeforeContinuing, IEnumerable<RunInfo> tasks, bool finish, WaitHandle waitHandle) : this(nextTaskOnGUI, updateGUI, waitBeforeContinuing, tasks, finish, waitHandle, 0)
		{
		}

		private RunInfo(bool nextTaskOnGUI, bool updateGUI, bool waitBeforeContinuing, IEnumerable<RunInfo> tasks, bool finish, WaitHandle waitHandle, int sleepMillis, string message = null, params object[] args)
		{
			runOnGUI = nextTaskOnGUI;
			redrawGUI = updateGUI;
			this.waitBeforeContinuing = waitBeforeContinuing;
			// Formatted once here, so a Trace directive carries its final text.
			this.message = message != null ? String.Format(message, args) : null;
			this.tasks = tasks;
			this.finish = finish;
			this.waitHandle = waitHandle;
			this.sleepMillis = sleepMillis;
		}

		public static RunInfo OnGui()
		{
			return new RunInfo(true, false, false, null, false, null);
		}

		public static RunInfo OnWorker()
		{
			return new RunInfo(false, false, false, null, false, null);
		}

		public static RunInfo UpdateGUI()
		{
			return new RunInfo(true, true, false, null, false, null);
		}

		public static RunInfo WaitFor(WaitHandle waitHandle)
		{
			return new RunInfo(true, false, true, null, false, waitHandle);
		}

		public static RunInfo Sleep(int millis)
		{
			// Also requests a GUI update, so doAdd queues the sleep first and then a pump followed
			// by the UpdateGUIDelayMillis pause.
			return new RunInfo(true, true, false, null, false, null, millis);
		}

		public static RunInfo Run(IEnumerable<RunInfo> task)
		{
			return new RunInfo(true, false, false, task, false, null);
		}

		public static RunInfo Trace(string message, params object[] args)
		{
			return new RunInfo(true, false, false, null, false, null, 0, message, args);
		}

		public static RunInfo Finish()
		{
			// Stops the iterator's chain without advancing it; this does not raise the Finished
			// event.
			return new RunInfo(false, false, false, null, true, null);
		}
	}
}
