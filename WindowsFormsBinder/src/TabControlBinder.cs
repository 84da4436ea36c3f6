/*
 * Keeps tab pages of type T in step with an observable collection: the k-th page of type T stands
 * for collection[k], and pages of other types may sit among them. Add and Remove notifications
 * create or remove a page, so items already present get no page here. With a selected-item
 * property, selecting a tab writes its item, or null, to the view model, and a change of that
 * property selects the item's tab.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsBinder
{
    static class TabControlBinder
    {
        internal static void CreateBinding<T, O>(TabControl tabControl, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, string selectedItemPropertyName, params object[] furtherParameters) where T : TabPage
        {
            SignUpForCollectionChange<T, O>(tabControl, viewModel, collection, furtherParameters);
            if (selectedItemPropertyName != null)
                BindSelectedItem<T, O>(tabControl, viewModel, collection, selectedItemPropertyName);
        }

        private static void SignUpForCollectionChange<T, O>(TabControl tabControl, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, params object[] furtherParameters) where T : TabPage
        {
            collection.CollectionChanged += (object o, NotifyCollectionChangedEventArgs e) =>
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // Only the first new item gets a page when several are added at once.
                        O objToAdd = (O)e.NewItems[0];
                        Type typeOfTabPage = typeof(T);
                        var list = furtherParameters.ToList();
                        list.Insert(0, objToAdd);
                        // Arguments end up as tab control, item, then furtherParameters; with one
                        // further argument x this gives (tabControl, item, x).
                        list.Insert(0, tabControl);
                        object[] parameters = list.ToArray();
                        // The returned page is not stored or added to the control here.
                        // CreateInstance throws MissingMethodException when T has no public
                        // constructor matching these arguments.
                        System.Activator.CreateInstance(typeOfTabPage, parameters);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        // Removes the page of the removed item: the page of type T at the item's
                        // index, as pages of other types may sit among them.
                        TabPage tabPageRemove = tabControl.TabPages.OfType<T>().ElementAt(e.OldStartingIndex);
                        // Mono moves the focus from a removed page to the tab control and reads
                        // the removed index as it does, so the focus is moved out of it first.
                        tabControl.Focus();
                        tabControl.Controls.Remove(tabPageRemove);
                        tabPageRemove.Visible = false;
                        tabPageRemove.Dispose();
                        tabPageRemove = null;
                        // Mono neither shows the page that takes the removed one's index nor
                        // raises SelectedIndexChanged for it, so that index is selected anew.
                        int selectedIndex = tabControl.SelectedIndex;
                        tabControl.SelectedIndex = -1;
                        tabControl.SelectedIndex = selectedIndex;
                        break;
                    // Replace, Move and Reset leave the pages unchanged.
                    default:
                        break;
                }
            };
        }

        private static void BindSelectedItem<T, O>(TabControl tabControl, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, string selectedItemPropertyName)
        {
            viewModel.PropertyChanged += (object o, PropertyChangedEventArgs e) =>
            {
                if (e.PropertyName != selectedItemPropertyName)
                    return;
                // A null or absent item gives -1 and leaves the tab selection as it is.
                O objectSet = (O)viewModel.GetType().GetProperty(selectedItemPropertyName).GetValue(viewModel);
                int indexToSelect = collection.IndexOf(objectSet);
                if (indexToSelect != -1)
                {
                    // Walks the controls, counting pages of type T, until the count reaches the
                    // item's index; with controls [other, A, B] and index 1, the loop stops at
                    // position 2. With fewer T pages than that, it ends on the last control.
                    int tabPageIndex = -1;
                    int matchingTabCount = -1;
                    foreach (object c in tabControl.Controls)
                    {
                        tabPageIndex++;
                        if (c is T)
                            matchingTabCount++;
                        if (matchingTabCount == indexToSelect)
                            break;
                    }
                    tabControl.SelectedIndex = tabPageIndex;
                }
            };

            tabControl.SelectedIndexChanged += (object o, System.EventArgs e) =>
            {
                int index = -1;
                // A selected tab that is not a T, or no tab at all, leaves index -1 and writes
                // null.
                if (tabControl.SelectedTab is T)
                {
                    // Counts T pages up to the selected one; in [other, A, B], selecting B gives
                    // index 1, so collection[1] is written.
                    for (int i = 0; i < tabControl.Controls.Count; i++)
                    {
                        Control currTab = tabControl.Controls[i];
                        if (currTab is T)
                        {
                            index++;
                            if (tabControl.SelectedTab == currTab)
                                break;
                        }
                    }
                }
                PropertyInfo property = viewModel.GetType().GetProperty(selectedItemPropertyName);
                if (index == -1)
                {
                    property.SetValue(viewModel, null);
                    return;
                }
                property.SetValue(viewModel, collection[index]);
            };
        }
    }
}
