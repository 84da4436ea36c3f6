/*
 * Exposes the application's user settings as typed properties in three groups (designer drawing,
 * test runs and result colors), all backed by Settings.Default. Every setter stores its value,
 * saves the settings store at once, and raises its group's event with a fresh snapshot of the
 * whole group, built by the matching GetCurrent method from the properties. The Reset methods
 * restore defaults through those same setters, so they save and notify too. Separately, a
 * semicolon-separated string setting keeps the names of assemblies marked for deletion, which the
 * mark, unmark, get and clear methods edit.
 */
using DTO;
using System;
using System.Drawing;
using System.Linq;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;

namespace UserInterfaces.Utilities
{
    public class SettingsManager : ISettingsManager, INotifyDesignerSettingsChanged, INotifyTestSettingsChanged, INotifyResultSettingsChanged
    {
        #region events
        /// <summary>
        /// Subscribers receive the complete group of settings, not just the property that changed,
        /// so they can rebuild their state from the argument alone.
        /// </summary>
        public event Action<DesignerSettingsData> DesignerSettingsChanged;
        public event Action<TestSettingsData> TestSettingsChanged;
        /// <summary>
        /// ResultSettingsChanged is raised only from the color setters and from
        /// ResetResultSettingsData.
        /// </summary>
        public event Action<ResultSettingsData> ResultSettingsChanged;
        #endregion

        #region properties
        #region designer settings data
        /// <summary>
        /// Getters read straight from the settings store, so a value changed elsewhere through
        /// Settings.Default shows on the next read, but no event fires for it.
        /// </summary>
        public Color VertexBorderColor
        {
            get { return Settings.Default.VertexBorderColor; }
            set 
            { 
                Settings.Default.VertexBorderColor = value;
                // Saving inside each setter persists the change immediately, so every single
                // property assignment costs one save of the settings store.
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public Color VertexFillColor
        {
            get { return Settings.Default.VertexFillColor; }
            set 
            { 
                Settings.Default.VertexFillColor = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public Color VertexHighLightedFillColor
        {
            get { return Settings.Default.VertexHighLightedFillColor; }
            set 
            { 
                Settings.Default.VertexHighLightedFillColor = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public Color VertexLabelColor
        {
            get { return Settings.Default.VertexLabelColor; }
            set 
            {
                Settings.Default.VertexLabelColor = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public Color EdgeColor
        {
            get { return Settings.Default.EdgeColor; }
            set 
            { 
                Settings.Default.EdgeColor = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public Color EdgeHighlightedColor
        {
            get { return Settings.Default.EdgeHighlightedColor; }
            set 
            { 
                Settings.Default.EdgeHighlightedColor = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        /// <summary>
        /// Integer settings are stored as given; no range is checked here, so zero or negative
        /// sizes reach DesignerSettingsChanged subscribers unchanged.
        /// </summary>
        public int MarkerSize
        {
            get { return Settings.Default.MarkerSize; }
            set 
            {
                Settings.Default.MarkerSize = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public int EdgeLineWidth
        {
            get { return Settings.Default.EdgeLineWidth; }
            set 
            {
                Settings.Default.EdgeLineWidth = value; 
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public int EdgeHighlightedLineWidth
        {
            get { return Settings.Default.EdgeHighlightedLineWidth; }
            set 
            {
                Settings.Default.EdgeHighlightedLineWidth = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public int SelfEdgeDiameter 
        {
            get { return Settings.Default.SelfEdgeDiameter; }
            set 
            { 
                Settings.Default.SelfEdgeDiameter = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }

        public int LineHitTolerance 
        { 
            get { return Settings.Default.LineHitTolerance; }
            set 
            { 
                Settings.Default.LineHitTolerance = value;
                Settings.Default.Save();
                OnDesignerSettingsChanged();
            }
        }
        #endregion
        #region test settings data
        /// <summary>
        /// Test settings raise TestSettingsChanged rather than the designer event, so subscribers
        /// to drawing settings are not notified of them.
        /// </summary>
        public int SolvingTimeLimit
        {
            get { return Settings.Default.SolvingTimeLimit; }
            set 
            {
                Settings.Default.SolvingTimeLimit = value;
                Settings.Default.Save();
                OnTestSettingsChanged();
            }
        }

        /// <summary>
        /// Any int is accepted; no 0 to 100 bound is applied here.
        /// </summary>
        public int AcceptancePercentage
        {
            get { return Settings.Default.AcceptancePercentage; }
            set 
            {
                Settings.Default.AcceptancePercentage = value;
                Settings.Default.Save();
                OnTestSettingsChanged();
            }
        }

        /// <summary>
        /// This property is stored under the NumberOfTests key; because the names differ, search
        /// for both when renaming.
        /// </summary>
        public int NumberOfTestsPerSubcase
        {
            get { return Settings.Default.NumberOfTests; }
            set 
            {
                Settings.Default.NumberOfTests = value;
                Settings.Default.Save();
                OnTestSettingsChanged();
            }
        }

        /// <summary>
        /// Likewise backed by the NumberOfSubcases key.
        /// </summary>
        public int NumberOfSubcasesPerTestCase
        {
            get { return Settings.Default.NumberOfSubcases; }
            set 
            {
                Settings.Default.NumberOfSubcases = value;
                Settings.Default.Save();
                OnTestSettingsChanged();
            }
        }
        #endregion
        #region result settings data
        /// <summary>
        /// Eleven color settings named for the steps 0 to 100 in tens; each setter raises
        /// ResultSettingsChanged.
        /// </summary>
        public Color Color000Percent 
        {
            get { return Settings.Default.Color000Percent; }
            set 
            {
                Settings.Default.Color000Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        
        public Color Color010Percent 
        {
            get { return Settings.Default.Color010Percent; }
            set 
            {
                Settings.Default.Color010Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        
        public Color Color020Percent 
        {
            get { return Settings.Default.Color020Percent; }
            set 
            {
                Settings.Default.Color020Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        
        public Color Color030Percent 
        {
            get { return Settings.Default.Color030Percent; }
            set 
            {
                Settings.Default.Color030Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        
        public Color Color040Percent 
        {
            get { return Settings.Default.Color040Percent; }
            set 
            {
                Settings.Default.Color040Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        
        public Color Color050Percent 
        {
            get { return Settings.Default.Color050Percent; }
            set 
            {
                Settings.Default.Color050Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }

        public Color Color060Percent
        {
            get { return Settings.Default.Color060Percent; }
            set 
            {
                Settings.Default.Color060Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }

        public Color Color070Percent
        {
            get { return Settings.Default.Color070Percent; }
            set 
            {
                Settings.Default.Color070Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }

        public Color Color080Percent
        {
            get { return Settings.Default.Color080Percent; }
            set 
            {
                Settings.Default.Color080Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }

        public Color Color090Percent
        {
            get { return Settings.Default.Color090Percent; }
            set 
            {
                Settings.Default.Color090Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }

        public Color Color100Percent
        {
            get { return Settings.Default.Color100Percent; }
            set 
            {
                Settings.Default.Color100Percent = value;
                Settings.Default.Save();
                OnResultSettingsChanged();
            }
        }
        #endregion
        #endregion

        #region methods
        /// <summary>
        /// Appends without checking for duplicates, and adds the separator only when the list
        /// already holds something. For example, marking a.dll and then b.dll from an empty list
        /// stores "a.dll" and then "a.dll;b.dll".
        /// </summary>
        public void MarkAssemblyForDelete(string fileName)
        {
            string toDelete = Settings.Default.AssembliesToDelete;
            string semicolon = string.IsNullOrEmpty(toDelete) ? "" : ";";
            toDelete += semicolon + fileName;
            Settings.Default.AssembliesToDelete = toDelete;
            // Saved at once, so the mark persists even if no other setting changes before the
            // application ends.
            Settings.Default.Save();           
        }

        /// <summary>
        /// Takes the name off the list, so that a solver added again is not deleted.
        /// </summary>
        public void UnmarkAssemblyForDelete(string fileName)
        {
            // Every entry equal to the name is dropped, duplicates included: "a.dll;b.dll;a.dll"
            // minus a.dll becomes "b.dll". Removing the only entry leaves an empty string.
            Settings.Default.AssembliesToDelete = string.Join(";", GetAssembliesMarkedForDelete().Where(a => a != fileName));
            Settings.Default.Save();
        }

        /// <summary>
        /// The stored list, left as it is; an empty list gives a single empty string.
        /// </summary>
        public string[] GetAssembliesMarkedForDelete() => Settings.Default.AssembliesToDelete.Split(';');

        /// <summary>
        /// Returns the list as it was before clearing, so the caller can act on those names. An
        /// empty list returns an array holding one empty string.
        /// </summary>
        public string[] ClearAssembliesMarkedForDelete()
        {
            // The split runs before the store is emptied; reversing these steps would return only
            // the empty string.
            string[] itemsToDelete = Settings.Default.AssembliesToDelete.Split(';');
            Settings.Default.AssembliesToDelete = string.Empty;
            Settings.Default.Save();
            return itemsToDelete;
        }

        /// <summary>
        /// Snapshots are built from the properties at call time, so they reflect the store as it is
        /// when the event fires.
        /// </summary>
        public DesignerSettingsData GetCurrentDesignerSettingsData()
        {
            return new DesignerSettingsData(VertexBorderColor, VertexFillColor, VertexHighLightedFillColor,
                VertexLabelColor, EdgeColor, EdgeHighlightedColor, MarkerSize, EdgeLineWidth,
                EdgeHighlightedLineWidth, SelfEdgeDiameter, LineHitTolerance);
        }

        /// <summary>
        /// Argument order follows the TestSettingsData constructor: time limit, acceptance, tests
        /// per subcase, subcases per test case.
        /// </summary>
        public TestSettingsData GetCurrentTestSettingsData()
        {
            return new TestSettingsData(SolvingTimeLimit, AcceptancePercentage, NumberOfTestsPerSubcase, NumberOfSubcasesPerTestCase);
        }

        /// <summary>
        /// The eleven colors are passed in ascending order, from Color000Percent to
        /// Color100Percent.
        /// </summary>
        public ResultSettingsData GetCurrentResultSettingsData()
        {
            return new ResultSettingsData(Color000Percent, Color010Percent, Color020Percent, Color030Percent,
                Color040Percent, Color050Percent, Color060Percent, Color070Percent, Color080Percent,
                Color090Percent, Color100Percent);
        }

        public void ResetDesignerSettingsData()
        {
            // Each assignment runs its setter, so the store is saved and DesignerSettingsChanged
            // fires once per property. Subscribers see a mix of old and new values until the last
            // assignment.
            this.VertexBorderColor = Color.Red;
            this.VertexFillColor = Color.White;
            this.VertexHighLightedFillColor = Color.Aqua;
            this.VertexLabelColor = Color.Black;
            this.EdgeColor = Color.Black;
            this.EdgeHighlightedColor = Color.Blue;
            this.MarkerSize = 16;
            this.EdgeLineWidth = 2;
            this.EdgeHighlightedLineWidth = 4;
            this.SelfEdgeDiameter = 60;
            this.LineHitTolerance = 6;

            // A final notification carries the complete reset group, after the eleven per-property
            // ones.
            this.OnDesignerSettingsChanged();
        }

        public void ResetTestSettingsData()
        {
            // Each of the four setter calls saves and notifies. The direct invoke below then
            // raises TestSettingsChanged once more with the same values, as OnTestSettingsChanged
            // would.
            this.SolvingTimeLimit = 3;
            this.AcceptancePercentage = 75;
            this.NumberOfTestsPerSubcase = 10;
            this.NumberOfSubcasesPerTestCase = 11;

            this.TestSettingsChanged?.Invoke(this.GetCurrentTestSettingsData());
        }

        public void ResetResultSettingsData()
        {
            // The defaults start at pure red. Red stays 255 through the sixty step while green
            // climbs from 0 to 238; after that red falls and blue rises, ending at (144, 238,
            // 144).
            this.Color000Percent = Color.FromArgb(255, 0, 0);
            this.Color010Percent = Color.FromArgb(255, 52, 0);
            this.Color020Percent = Color.FromArgb(255, 100, 0);
            this.Color030Percent = Color.FromArgb(255, 155, 0);
            this.Color040Percent = Color.FromArgb(255, 184, 0);
            this.Color050Percent = Color.FromArgb(255, 211, 0);
            this.Color060Percent = Color.FromArgb(255, 238, 0);
            this.Color070Percent = Color.FromArgb(238, 252, 21);
            this.Color080Percent = Color.FromArgb(207, 247, 61);
            this.Color090Percent = Color.FromArgb(175, 242, 103);
            this.Color100Percent = Color.FromArgb(144, 238, 144);

            // Same pattern as the test reset: eleven saves and notifications from the setters,
            // then one more carrying the full result group.
            this.ResultSettingsChanged?.Invoke(this.GetCurrentResultSettingsData());
        }

        #region private methods
        /// <summary>
        /// Shared by the setters of the group; the ?. skips building the snapshot when nobody has
        /// subscribed.
        /// </summary>
        private void OnDesignerSettingsChanged()
        {
            DesignerSettingsChanged?.Invoke(GetCurrentDesignerSettingsData());
        }

        private void OnTestSettingsChanged()
        {
            TestSettingsChanged?.Invoke(GetCurrentTestSettingsData());
        }

        private void OnResultSettingsChanged()
        {
            ResultSettingsChanged?.Invoke(GetCurrentResultSettingsData());
        }
        #endregion
        #endregion
    }
}
