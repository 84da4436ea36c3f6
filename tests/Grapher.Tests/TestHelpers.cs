/*
 * Shared test infrastructure: a communicator and a window manager that stand between the program
 * and the user, plus a Ui class that owns the single STA thread all tests run on. Ui.Run queues
 * work on that thread and blocks the caller until it ends, then rethrows any failure. Ui.Run also
 * disposes every open form, so each test starts with none. Factory injects the fakes into the
 * program's ObjectFactory by reflection. PumpUntil, Field, SetField and Find let tests wait on
 * asynchronous work and reach into private controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UserInterfaces.Abstractions;
using UserInterfaces.BootStrapper;
using UserInterfaces.UserCommunication;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Grapher.Tests
{
    /// <summary>
    /// Answers the program's dialogs in place of the user and records what it was shown.
    /// </summary>
    internal class TestUserCommunicator : IUserCommunicator
    {
        /// <summary>
        /// Each queue holds the answers for one kind of dialog, taken in order. An empty queue
        /// makes Dequeue throw InvalidOperationException, so an unplanned dialog fails the test.
        /// </summary>
        public Queue<bool> Verifications = new Queue<bool>();
        public Queue<string> FilePaths = new Queue<string>();
        public Queue<int> IntInputs = new Queue<int>();
        /// <summary>
        /// Only the message text is kept; headers and the error flag are dropped.
        /// </summary>
        public List<string> Messages = new List<string>();
        public List<string> Questions = new List<string>();

        /// <summary>
        /// The default value is ignored; the next queued number is returned.
        /// </summary>
        public int AskForIntInput(int defaultValue, string header, string message) => IntInputs.Dequeue();
        public string GetFilePathForOpening(string filter = null) => FilePaths.Dequeue();
        public string GetFilePathForSaving(string filter = null) => FilePaths.Dequeue();
        public void ShowMessage(string header, string message, bool isError = false) => Messages.Add(message);

        public bool AskForVerification(string header, string message)
        {
            Questions.Add(message);
            return Verifications.Dequeue();
        }
    }

    /// <summary>
    /// Records the view models that the program asks to show, instead of showing modal windows.
    /// </summary>
    internal class TestWindowManager : IWindowManager
    {
        /// <summary>
        /// Holds shown view models in order, plus the strings "closed tester" and "closed selector"
        /// for close requests.
        /// </summary>
        public List<object> Shown = new List<object>();
        /// <summary>
        /// The default does nothing, so unhandled view models are only recorded.
        /// </summary>
        public Action<object> OnShow = o => { };

        public void ShowTesterSelectorWindow(ITesterSelectorViewModel viewModel) => Show(viewModel);
        public void ShowSolverWindow(ISolverViewModel viewModel) => Show(viewModel);
        public void ShowProgressManagerWindow(IProgressManagerViewModel viewModel) => Show(viewModel);
        public void ShowSolverTesterWindow(ISolverTesterViewModel viewModel) => Show(viewModel);
        public void ShowSettingsWindow(ISettingsViewModel viewModel) => Show(viewModel);
        public void ShowHelpWindow(IHelpViewModel viewModel) => Show(viewModel);
        public void CloseSolverTesterWindow() => Shown.Add("closed tester");
        public void CloseTesterSelectorWindow() => Shown.Add("closed selector");

        private void Show(object viewModel)
        {
            Shown.Add(viewModel);
            // Recording happens first, so OnShow can already find the view model in Shown.
            OnShow(viewModel);
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Five levels up from the test output folder, then into the example project's Debug net48
        /// output; that project has to be built for the tests using it.
        /// </summary>
        public static readonly string ExampleSolverDll = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "..", "GrapherDevelopersLibrary", "example", "bin", "Debug", "net48", "ExampleSolver.dll"));

        /// <summary>
        /// The program's object factory, with the test's communicator and, where given, window
        /// manager in place of the cached ones.
        /// </summary>
        public static ObjectFactory Factory(TestUserCommunicator communicator, IWindowManager windowManager = null)
        {
            var factory = new ObjectFactory();
            // GetField returns null for a missing name, so a renamed field ends in a
            // NullReferenceException here.
            SetField(factory, "userCommunicator", communicator);
            if (windowManager != null)
                SetField(factory, "windowManager", windowManager);
            return factory;
        }

        /// <summary>
        /// Work waiting for the UI thread; the consumer started in the static constructor runs the
        /// actions one at a time in order.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> uiActions = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs the action on the one UI thread that all tests share, as the program has one.
        /// </summary>
        public static void Run(Action action)
        {
            // Written on the UI thread and read here only after done is set.
            Exception failure = null;
            var done = new ManualResetEventSlim();
            uiActions.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    // Copied first, since disposing a form removes it from OpenForms; this also
                    // closes windows a failed test left open.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    done.Set();
                }
            });
            // Blocks the calling test thread, so with parallel runs disabled only one action is
            // ever on the UI thread.
            done.Wait();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        static Ui()
        {
            // Runs for the life of the process; IsBackground lets the test host exit while the
            // thread waits for more work.
            var thread = new Thread(() =>
            {
                foreach (Action action in uiActions.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            // WinForms controls and the common dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Must be called on the UI thread: DoEvents handles the messages that asynchronous work
        /// posts back to it, and the 10 ms sleep keeps the loop from spinning.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int milliseconds = 20000)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition() && stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more after the timeout, so a result that arrives on
            // the last pass still passes.
            Assert.True(condition(), "condition not reached in time");
        }

        /// <summary>
        /// Only fields declared on the runtime type are found; a private field of a base class
        /// returns null and fails.
        /// </summary>
        public static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void SetField(object owner, string name, object value)
            => owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);

        /// <summary>
        /// Depth-first and in Controls order, so the first match wins; returns null when no
        /// descendant matches.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T found)
                    return found;
                T inner = Find<T>(control);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
