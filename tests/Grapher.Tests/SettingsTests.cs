/*
 * Drives the settings and help windows through GrapherMainViewModel and SettingsViewModel.
 * TestUserCommunicator answers confirmations from its Verifications queue and records Messages and
 * Questions, and TestWindowManager records each shown view model and calls OnShow. Each change is
 * checked in open displayers, in fresh readers such as SettingsManager, and in the stored settings
 * reread by ReloadedSetting. The tests write the user's stored settings, so the first two end with
 * resets that put the defaults back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using UserInterfaces.Abstractions;
using UserInterfaces.Utilities;
using UserInterfaces.ViewModels;
using UserInterfaces.Views;
using Xunit;

namespace Grapher.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The stored settings as a new start reads them.
        /// </summary>
        private static object ReloadedSetting(string name)
        {
            var settings = (System.Configuration.ApplicationSettingsBase)Type.GetType("UserInterfaces.Properties.Settings, UserInterfaces")
                .GetProperty("Default").GetValue(null);
            settings.Reload();
            return settings[name];
        }

        [Fact]
        public void SettingsChangesReachOpenTabsStayAfterARestartAndReset()
        {
            var communicator = new TestUserCommunicator();
            var windowManager = new TestWindowManager();
            // Opens a real SettingsWindow so the test can find it among Application.OpenForms.
            windowManager.OnShow = vm =>
            {
                if (vm is ISettingsViewModel settings)
                    new SettingsWindow(settings).Show();
            };
            Ui.Run(() =>
            {
                var viewModel = new GrapherMainViewModel(Ui.Factory(communicator, windowManager));
                var window = new GrapherMainWindow(viewModel);
                window.Show();
                // The first tab's displayer shows whether changes reach graphs that are already
                // open.
                GraphDisplayer tabDisplayer = Ui.Find<GraphDisplayer>(Ui.Field<TabControl>(window, "graphTabs").TabPages[0]);

                viewModel.SettingsCommand.Execute(null);
                SettingsWindow settingsWindow = Application.OpenForms.OfType<SettingsWindow>().Single();
                var settingsViewModel = (ISettingsViewModel)windowManager.Shown.Single();
                Assert.Same(settingsViewModel.EdgeSelected, settingsViewModel.Edges[Ui.Find<GraphDisplayer>(settingsWindow).EdgeGrid.SelectedRows[0].Index]);
                TabControl groups = Ui.Find<TabControl>(settingsWindow);
                Button vertexBorderButton = groups.TabPages[0].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Button>().First();
                // The first button of the first group holds the vertex border colour, which is red
                // by default.
                Assert.Equal(Color.Red.ToArgb(), vertexBorderButton.BackColor.ToArgb());

                vertexBorderButton.BackColor = Color.Green;
                TextBox markerSize = groups.TabPages[0].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().First();
                markerSize.Text = "24";
                GraphDisplayer sample = Ui.Find<GraphDisplayer>(groups.TabPages[0]);
                // One change reaches the open tab, the window's sample and the stored settings
                // without any further step.
                Assert.Equal(Color.Green, tabDisplayer.ColorVertexBoundary);
                Assert.Equal(Color.Green, sample.ColorVertexBoundary);
                Assert.Equal(24, sample.VertexMarkerSize);
                Assert.Equal(24, tabDisplayer.VertexMarkerSize);
                Assert.Equal(Color.Green.ToArgb(), ((Color)ReloadedSetting("VertexBorderColor")).ToArgb());

                TextBox timeLimit = groups.TabPages[1].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().First();
                timeLimit.Text = "5";
                // A newly built view model reads the new time limit.
                Assert.Equal(5, new TesterSelectorViewModel(Ui.Factory(communicator), new Solvers.SolverFactory()).TimeLimit);
                Assert.Equal(5, ReloadedSetting("SolvingTimeLimit"));

                Button color000Button = groups.TabPages[2].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Button>().First();
                color000Button.BackColor = Color.Black;
                Assert.Equal(Color.Black, new SettingsManager().Color000Percent);

                foreach (TabPage group in groups.TabPages)
                {
                    groups.SelectedTab = group;
                    // Each group gets a declined and then an accepted confirmation, so the first
                    // reset click leaves the values alone and the second restores the defaults;
                    // three groups ask 6 questions.
                    communicator.Verifications.Enqueue(false);
                    communicator.Verifications.Enqueue(true);
                    Button reset = group.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Button>().Last();
                    reset.PerformClick();
                    reset.PerformClick();
                }
                Assert.Empty(communicator.Messages);
                Assert.Equal(6, communicator.Questions.Count);
                // The defaults are back: a red border, marker size 16, time limit 3, and pure red
                // for Color000Percent.
                Assert.Equal(Color.Red.ToArgb(), tabDisplayer.ColorVertexBoundary.ToArgb());
                Assert.Equal(16, tabDisplayer.VertexMarkerSize);
                Assert.Equal("3", timeLimit.Text);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), color000Button.BackColor.ToArgb());
                Assert.Equal(3, ReloadedSetting("SolvingTimeLimit"));
            });
        }

        [Fact]
        public void SettingsBoxesHandOnOnlyValuesThatCanBeDrawnAndTested()
        {
            var communicator = new TestUserCommunicator();
            Ui.Run(() =>
            {
                var viewModel = new SettingsViewModel(Ui.Factory(communicator));
                var window = new SettingsWindow(viewModel);
                window.Show();
                TabControl groups = Ui.Find<TabControl>(window);
                TextBox[] designerBoxes = groups.TabPages[0].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();

                // Typed digit by digit, as keystrokes replace the selection.
                designerBoxes[0].SelectAll();
                designerBoxes[0].SelectedText = "1";
                designerBoxes[0].SelectedText = "8";
                Assert.Equal(18, (int)ReloadedSetting("MarkerSize"));
                // Empty and non-numeric text are not saved, so 18 and 60 stay.
                designerBoxes[0].Text = "";
                designerBoxes[3].Text = "abc";
                Assert.Equal((18, 60), ((int)ReloadedSetting("MarkerSize"), (int)ReloadedSetting("SelfEdgeDiameter")));
                // Left, the boxes take their minimum.
                var onLeave = typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // OnLeave is protected, so it is called by reflection; the empty box becomes 2 and
                // the invalid one 1.
                onLeave.Invoke(designerBoxes[0], new object[] { EventArgs.Empty });
                onLeave.Invoke(designerBoxes[3], new object[] { EventArgs.Empty });
                TextBox percentage = Ui.Find<TextBox>(groups.TabPages[1].Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<FlowLayoutPanel>().First());
                // 150 is above the range and is saved as 100.
                percentage.Text = "150";

                Assert.Equal((2, 1, 100), ((int)ReloadedSetting("MarkerSize"), (int)ReloadedSetting("SelfEdgeDiameter"), (int)ReloadedSetting("AcceptancePercentage")));
                // Two accepted confirmations let both resets restore the defaults for later tests.
                communicator.Verifications.Enqueue(true);
                communicator.Verifications.Enqueue(true);
                viewModel.ResetDesignerSettingsCommand.Execute(null);
                viewModel.ResetTestSettingsCommand.Execute(null);
            });
        }

        [Theory]
        [InlineData("HowSolverTestingWorks")]
        [InlineData("WhatIsBaseMetricAndSaturation")]
        [InlineData("WhatIsSatu")]
        public void EachHelpItemOpensTheHelpWindowOnItsPage(string page)
        {
            var windowManager = new TestWindowManager();
            // Opens a real HelpWindow for each help view model that is shown.
            windowManager.OnShow = vm => new HelpWindow((IHelpViewModel)vm).Show();
            Ui.Run(() =>
            {
                var viewModel = new GrapherMainViewModel(Ui.Factory(new TestUserCommunicator(), windowManager));

                viewModel.HelpCommand.Execute(page);

                var help = (IHelpViewModel)windowManager.Shown.Single();
                // The Uri must point at an existing local file named after the page.
                Assert.True(File.Exists(help.Uri.LocalPath));
                Assert.Equal(page + ".html", Path.GetFileName(help.Uri.LocalPath));
                // Under Mono the browser has no engine and gives back no Url: the window is shown.
                Assert.NotNull(Ui.Find<WebBrowser>(Application.OpenForms.OfType<HelpWindow>().Single()));
            });
        }

        [Fact]
        public void TheSatuItemShowsTheMeasuredValue()
        {
            var communicator = new TestUserCommunicator();
            var viewModel = new GrapherMainViewModel(Ui.Factory(communicator));
            var measurer = Ui.Factory(communicator).GetSatuMeasurer();
            var measured = new System.Threading.ManualResetEventSlim();
            // The view model raises SatuChanged once its value is known; the wait allows up to 20
            // seconds.
            viewModel.SatuChanged += s => measured.Set();
            Assert.True(measured.Wait(20000));

            viewModel.SatuValueCommand.Execute(null);

            // The expected text uses a second measurer's Satu, so both must report the same stored
            // value, shown with up to three decimals.
            Assert.Equal(string.Format("The value of SATU on this computer is {0:0.###} ms.", measurer.Satu), communicator.Messages.Single());
        }
    }
}
