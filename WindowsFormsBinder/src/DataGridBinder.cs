/*
 * Shows an observable collection in a DataGridView and keeps the two in step. CreateBinding fills
 * the grid through a BindingList over the collection, rebuilds it on every collection change, and
 * writes edited cells back to the items by reflection. When a selected-item property name is
 * given, row selection and that view-model property follow each other. When column definitions are
 * given, columns are ordered, captioned and hidden. Each handler detaches the handler that would
 * echo its own write, then re-attaches it. In thread-safe mode a write is tried directly and, if
 * it throws, run again through Invoke on the grid's thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsBinder
{
    class DataGridBinder<T>
    {
        private readonly DataGridView dataGridView;
        private readonly INotifyPropertyChanged viewModel;
        private readonly ObservableCollection<T> collection;
        private readonly string selectedItemPropertyName;
        private readonly GridColumnDisplayDefinitions gridColumnDisplayDefinitions;
        /// <summary>
        /// Set by CreateBinding, not by the constructor; it chooses between direct writes and the
        /// try-then-Invoke path.
        /// </summary>
        private bool threadSafe;

        public DataGridBinder(DataGridView dataGridView, INotifyPropertyChanged viewModel,
            ObservableCollection<T> collection, string selectedItemPropertyName = null, GridColumnDisplayDefinitions gridColumnDisplayDefinitions = null)
        {
            this.dataGridView = dataGridView;
            this.viewModel = viewModel;
            this.collection = collection;
            this.selectedItemPropertyName = selectedItemPropertyName;
            this.gridColumnDisplayDefinitions = gridColumnDisplayDefinitions;
        }

        internal void CreateBinding(bool threadSafe)
        {
            // Assigned before PopulateGrid, which reads it.
            this.threadSafe = threadSafe;
            PopulateGrid();
            SignUpForCollectionChange();
            SignUpForRowChange();
            if (selectedItemPropertyName != null)
                BindSelectedItem();
            if (gridColumnDisplayDefinitions != null)
            {
                // Runs after PopulateGrid so that the columns of the bound data are in place when
                // it looks them up by name.
                HandleColumns();
                // Mono makes the columns anew when the grid is bound again.
                dataGridView.DataBindingComplete += (o, e) => HandleColumns();
            }
        }

        private void SignUpForCollectionChange()
        {
            collection.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// Rebuilds the grid on every kind of change rather than patching rows, then restores the
        /// selection.
        /// </summary>
        private void OnCollectionChanged(object o, NotifyCollectionChangedEventArgs e)
        {
            // Detached during the rebuild so refilling cells is not written back to the items, nor
            // the row that the new binding selects to the model.
            dataGridView.CellValueChanged -= OnCellValueChanged;
            dataGridView.RowStateChanged -= OnRowStateChanged;
            PopulateGrid();
            if (selectedItemPropertyName != null)
            {
                // Re-attached only here, because it was attached at all only when a selected-item
                // property is bound.
                dataGridView.RowStateChanged += OnRowStateChanged;
                // The grid shows the model's selection again, which may be the same item as
                // before; an added item is selected below instead.
                if (e.Action != NotifyCollectionChangedAction.Add)
                    OnPropertyChanged(viewModel, new PropertyChangedEventArgs(selectedItemPropertyName));
            }
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first new item is selected: appending to three items gives index 3, so
                // row 3 is selected, and when a selected-item property is bound, OnRowStateChanged
                // writes that item to the view model.
                int indexToSelect = collection.IndexOf((T)e.NewItems[0]);
                if (threadSafe)
                {
                    try
                    {
                        // Any exception from the direct write leads to the same write through
                        // Invoke on the grid's thread.
                        dataGridView.Rows[indexToSelect].Selected = true;
                    }
                    catch (Exception)
                    {
                        dataGridView.Invoke((MethodInvoker)delegate
                        {
                            dataGridView.Rows[indexToSelect].Selected = true;
                        });
                    }
                }
                else
                    dataGridView.Rows[indexToSelect].Selected = true;
            }
            // Re-attached last, so cell changes from refilling and selecting are not written to
            // the items.
            dataGridView.CellValueChanged += OnCellValueChanged;
        }

        private void SignUpForRowChange()
        {
            dataGridView.CellValueChanged += OnCellValueChanged;
        }

        /// <summary>
        /// Writes an edited cell to its item: the column index is used as an index into the item's
        /// GetProperties() array, so column 2 writes the third property that reflection returns.
        /// </summary>
        private void OnCellValueChanged(object o, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Header-row edits have index -1 and are skipped.
            if (rowIndex == -1)
                return;
            collection.CollectionChanged -= OnCollectionChanged;
            int columnIndex = e.ColumnIndex;
            object value = dataGridView.Rows[rowIndex].Cells[columnIndex].Value;
            T itemToSet = collection[rowIndex];
            itemToSet.GetType().GetProperties()[columnIndex].SetValue(itemToSet, value);
            collection.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// A new BindingList over the collection is bound each time; ClearSelection leaves no row
        /// selected, so any selection shown afterwards is set by the caller from the model.
        /// </summary>
        private void PopulateGrid()
        {
            if (threadSafe)
            {
                try
                {
                    dataGridView.DataSource = new BindingList<T>(collection);
                    dataGridView.ClearSelection();
                }
                catch
                {
                    dataGridView.Invoke((MethodInvoker)delegate
                    {
                        dataGridView.DataSource = new BindingList<T>(collection);
                        dataGridView.ClearSelection();
                    });
                }
            }
            else
            {
                dataGridView.DataSource = new BindingList<T>(collection);
                dataGridView.ClearSelection();
            }
        }

        private void BindSelectedItem()
        {
            SignUpForVmEvent();
            SignUpForDataGridEvent();
            // The grid shows the model's selected item from the start.
            OnPropertyChanged(viewModel, new PropertyChangedEventArgs(selectedItemPropertyName));
        }

        private void SignUpForDataGridEvent()
        {
            dataGridView.RowStateChanged += OnRowStateChanged;
        }

        /// <summary>
        /// Writes the row's item to the view-model property when the row becomes selected, and null
        /// when it is deselected.
        /// </summary>
        private void OnRowStateChanged(object o, DataGridViewRowStateChangedEventArgs e)
        {
            // Mono reports the row's whole state here, so the Selected flag is looked for in it.
            if ((e.StateChanged & DataGridViewElementStates.Selected) == 0)
                return;
            int rowIndex = dataGridView.Rows.IndexOf(e.Row);
            // A row index not below collection.Count has no item; with three items, rows 3 and up
            // are skipped.
            if (rowIndex >= collection.Count)
                return;
            // Detached so that the model's notification for this write does not run
            // OnPropertyChanged, which would clear and reselect rows.
            viewModel.PropertyChanged -= OnPropertyChanged;
            try
            {
                PropertyInfo property = viewModel.GetType().GetProperty(selectedItemPropertyName);
                if (e.Row.Selected)
                {
                    T valueToSet = collection[rowIndex];
                    if (threadSafe)
                    {
                        try
                        {
                            property.SetValue(viewModel, valueToSet);
                        }
                        catch
                        {
                            dataGridView.Invoke((MethodInvoker)delegate
                            {
                                property.SetValue(viewModel, valueToSet);
                            });
                        }
                    }
                    else
                        property.SetValue(viewModel, valueToSet);
                }
                else
                {
                    if (threadSafe)
                    {
                        try
                        {
                            property.SetValue(viewModel, null);
                        }
                        catch
                        {
                            dataGridView.Invoke((MethodInvoker)delegate
                            {
                                property.SetValue(viewModel, null);
                            });
                        }
                    }
                    else
                        property.SetValue(viewModel, null);
                }
            }
            catch
            {
            }
            // Re-attached whatever the outcome, as the empty catch above swallows every failure of
            // the write.
            viewModel.PropertyChanged += OnPropertyChanged;
        }

        private void SignUpForVmEvent()
        {
            viewModel.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Reads the value from the sender, so callers pass the view model as the sender.
        /// </summary>
        private void OnPropertyChanged(object o, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            if (propertyName != selectedItemPropertyName)
                return;
            T objectSet = (T)o.GetType().GetProperty(propertyName).GetValue(o);
            int rowIndexToSelect = collection.IndexOf(objectSet);
            // Row events are detached while selecting.
            dataGridView.RowStateChanged -= OnRowStateChanged;
            // Cleared first so only the model's item is selected, which suits grids that allow
            // several selected rows; an item that is not in the grid, such as null, leaves none.
            dataGridView.ClearSelection();
            if (rowIndexToSelect != -1)
                dataGridView.Rows[rowIndexToSelect].Selected = true;
            dataGridView.RowStateChanged += OnRowStateChanged;
        }

        /// <summary>
        /// Applies the column definitions: each defined column gets the next display index and its
        /// caption, and every other column is hidden. With definitions Name/"Full name" and
        /// Age/"Years", Name shows first as Full name, Age second as Years, and the rest not at
        /// all.
        /// </summary>
        private void HandleColumns()
        {
            var columns = dataGridView.Columns;
            List<string> displayedColumnNames = new List<string>();
            int displayIndex = 0;
            // Display order follows the order in which the definitions enumerate.
            foreach (KeyValuePair<string, string> propertyNameAndCaption in gridColumnDisplayDefinitions)
            {
                var name = propertyNameAndCaption.Key;
                var caption = propertyNameAndCaption.Value;
                displayedColumnNames.Add(name);

                DataGridViewColumn column = columns.GetColumnByName(name);
                column.DisplayIndex = displayIndex;
                column.HeaderText = caption;
                displayIndex++;
            }

            foreach (DataGridViewColumn column in columns)
            {
                column.Visible = displayedColumnNames.Contains(column.Name);
            }
        }
    }

    public static class DataGridViewExtensions
    {
        /// <summary>
        /// Finds a column by exact, case-sensitive Name by walking the collection, and returns null
        /// when none matches.
        /// </summary>
        public static DataGridViewColumn GetColumnByName(this DataGridViewColumnCollection columns, string columnName)
        {
            foreach (DataGridViewColumn column in columns)
            {
                if (column.Name == columnName)
                    return column;
            }
            return null;
        }
    }
}
