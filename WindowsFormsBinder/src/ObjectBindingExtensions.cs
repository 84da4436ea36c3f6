/*
 * Public entry points of the binder: extension methods on form controls that hand each binding to
 * the matching binder. Property bindings that listen to the form first route the control's change
 * event into Notifier, then build a PropertyBinder. Command, grid, tab and combo bindings are
 * passed straight on. The binder objects are not kept here; their event handlers keep them
 * reachable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;

namespace WindowsFormsBinder
{
    public static class ObjectBindingExtensions
    {
        /// <summary>
        /// Maps a bindable control property to the event that reports its change; Width and Height
        /// both use SizeChanged. A name outside this table throws KeyNotFoundException unless the
        /// binding is OneWay.
        /// </summary>
        private static Dictionary<string, string> eventNamesByPropertyNames = new Dictionary<string, string>
        {
            { "Enabled", "EnabledChanged" },
            { "Visible", "VisibleChanged" },
            { "Checked", "CheckedChanged" },
            { "Width", "SizeChanged" },
            { "Height", "SizeChanged" },
            { "BackColor", "BackColorChanged" },
            { "Text", "TextChanged" },
        };

        public static void Binds(this Control formControl,
            string controlPropertyName,
            INotifyPropertyChanged viewModel,
            string viewModelPropertyName,
            BindingWay bindingWay = BindingWay.TwoWay,
            IConverter converter = null)
        {
            // OneWay only writes the form, so it needs no form event.
            if (bindingWay != BindingWay.OneWay)
            {
                string eventName = eventNamesByPropertyNames[controlPropertyName];
                Notifier.MakeObjectNotifier(formControl, eventName);
            }
            // The PropertyBinder reads both properties by reflection on their runtime types, so
            // both names must be public properties there.
            PropertyBinder bindingProvider = new PropertyBinder(formControl, controlPropertyName, viewModel, viewModelPropertyName);
            bindingProvider.CreateBinding(bindingWay, converter);
        }

        /// <summary>
        /// Differs from Binds only in using CreateBindingThreadSafe.
        /// </summary>
        public static void BindsThreadSafe(this Control formControl,
            string controlPropertyName,
            INotifyPropertyChanged viewModel,
            string viewModelPropertyName,
            BindingWay bindingWay = BindingWay.TwoWay,
            IConverter converter = null)
        {
            if (bindingWay != BindingWay.OneWay)
            {
                string eventName = eventNamesByPropertyNames[controlPropertyName];
                Notifier.MakeObjectNotifier(formControl, eventName);
            }
            PropertyBinder bindingProvider = new PropertyBinder(formControl, controlPropertyName, viewModel, viewModelPropertyName);
            bindingProvider.CreateBindingThreadSafe(bindingWay, converter);
        }

        public static void Binds(this Control control, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            CommandBinder.CreateBinding(control, viewModel, command, parameter);
        }

        public static void Binds(this ToolStripMenuItem menuItem, INotifyPropertyChanged viewModel, ICommand command, object parameter = null)
        {
            CommandBinder.CreateBinding(menuItem, viewModel, command, parameter);
        }

        public static void Binds<T>(this DataGridView dataGridView, INotifyPropertyChanged viewModel, ObservableCollection<T> collection, string selectedItemPropertyName = null, GridColumnDisplayDefinitions gridColumnDisplayDefinitions = null)
        {
            DataGridBinder<T> gridBinder = new DataGridBinder<T>(dataGridView, viewModel, collection, selectedItemPropertyName, gridColumnDisplayDefinitions);
            // false selects direct, same-thread writes in the grid binder.
            gridBinder.CreateBinding(false);
        }

        public static void BindsThreadSafe<T>(this DataGridView dataGridView, INotifyPropertyChanged viewModel, ObservableCollection<T> collection, string selectedItemPropertyName = null, GridColumnDisplayDefinitions gridColumnDisplayDefinitions = null)
        {
            DataGridBinder<T> gridBinder = new DataGridBinder<T>(dataGridView, viewModel, collection, selectedItemPropertyName, gridColumnDisplayDefinitions);
            // true makes the grid binder retry failing writes through Invoke on the grid's thread.
            gridBinder.CreateBinding(true);
        }

        /// <summary>
        /// T is the page type made for each added item; it needs a constructor that takes the tab
        /// control, the item and then furtherParameters, in that order.
        /// </summary>
        public static void Binds<T, O>(this TabControl tabControl, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, string selectedItemPropertyName = null, params object[] furtherParameters) where T : TabPage
        {
            TabControlBinder.CreateBinding<T, O>(tabControl, viewModel, collection, selectedItemPropertyName, furtherParameters);
        }

        /// <summary>
        /// O must be a class because null stands for no selection. A null displayPropertyName shows
        /// each item's ToString.
        /// </summary>
        public static void Binds<O>(this ComboBox comboBox, INotifyPropertyChanged viewModel, ObservableCollection<O> collection, string selectedItemPropertyName, string displayPropertyName = null) where O : class
        {
            ComboBoxBinder<O> comboBinder = new ComboBoxBinder<O>();
            comboBinder.CreateBinding(comboBox, viewModel, collection, selectedItemPropertyName, displayPropertyName);
        }
    }
}
