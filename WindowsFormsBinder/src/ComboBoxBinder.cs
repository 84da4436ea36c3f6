/*
 * Keeps a ComboBox in step with an observable collection and with one view-model property that
 * holds the selected item. The combo's items are rebuilt as display strings on every collection
 * change, so combo index i stands for collection[i]. A selection in the combo writes that item to
 * the view-model property by reflection, or null for index -1. A change of that property selects
 * the matching index. Each direction detaches the other's handler while it writes, so one change
 * does not echo back.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsBinder
{
    class ComboBoxBinder<O> where O : class
    {
        private ComboBox comboBox;
        private INotifyPropertyChanged viewModel;
        private ObservableCollection<O> collection;
        private string displayPropertyName;
        private string selectedItemPropertyName;

        internal void CreateBinding(ComboBox comboBox, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, string selectedItemPropertyName, string displayPropertyName)
        {
            this.comboBox = comboBox;
            this.viewModel = viewModel;
            this.collection = collection;
            this.displayPropertyName = displayPropertyName;
            this.selectedItemPropertyName = selectedItemPropertyName;
            collection.CollectionChanged += OnCollectionChanged;
            BindSelectedItem();
        }

        private void BindSelectedItem()
        {
            // The handler ignores its arguments, so nulls are passed; the items are filled before
            // the selection below needs their indices.
            OnCollectionChanged(null, null);
            OnPropertyChanged(null, new PropertyChangedEventArgs(selectedItemPropertyName));
            viewModel.PropertyChanged += OnPropertyChanged;
            comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            viewModel.PropertyChanged -= OnPropertyChanged;
            int selectedIndex = comboBox.SelectedIndex;
            O valueToSet = (selectedIndex == -1) ? null : collection[selectedIndex];
            viewModel.GetType().GetProperty(selectedItemPropertyName).SetValue(viewModel, valueToSet);
            viewModel.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != selectedItemPropertyName)
                return;
            comboBox.SelectedIndexChanged -= OnSelectedIndexChanged;
            O oValue = (O)viewModel.GetType().GetProperty(selectedItemPropertyName).GetValue(viewModel);
            // IndexOf uses the items' equality, so an item that is not in the collection also
            // gives -1 and clears the selection.
            int indexToSet = (oValue == null) ? -1 : collection.IndexOf(oValue);
            comboBox.SelectedIndex = indexToSet;
            comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyInfo propertyInfo = (displayPropertyName == null) ? null : typeof(O).GetProperty(displayPropertyName);
            comboBox.Items.Clear();
            foreach (O o in collection)
            {
                // Without a display property the item's ToString is shown; with
                // displayPropertyName "Name", each item's Name value is shown.
                string text = (displayPropertyName == null) ? o.ToString() : propertyInfo.GetValue(o).ToString();
                comboBox.Items.Add(text);
            }
        }
    }
}
