/*
 * Binds one control property to one view-model property by reflection, passing values through an
 * IConverter. The binding way decides which subscriptions are made. View-model PropertyChanged
 * updates the form, and Notifier's ObjectChanged, fed by the control's change event, updates the
 * model. An initial value is copied after the subscriptions, either from model to form or from
 * form to model.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsBinder
{
    class PropertyBinder
    {
        private readonly Control formControl;
        private readonly INotifyPropertyChanged viewModel;
        private readonly string viewModelPropertyName;
        private readonly PropertyInfo formProperty;
        private readonly PropertyInfo viewModelProperty;

        internal PropertyBinder(Control formControl, string controlPropertyName,
            INotifyPropertyChanged viewModel, string viewModelPropertyName)
        {
            this.formControl = formControl;
            this.viewModel = viewModel;
            this.viewModelPropertyName = viewModelPropertyName;
            // Both lookups use the runtime types; a name that is not a public property there
            // leaves null.
            this.formProperty = formControl.GetType().GetProperty(controlPropertyName);
            this.viewModelProperty = viewModel.GetType().GetProperty(viewModelPropertyName);
        }

        internal void CreateBinding(BindingWay bindingWay, IConverter converter)
        {
            // No converter means values pass unchanged.
            converter = (converter == null) ? new NullConverter() : converter;
            switch (bindingWay)
            {
                case BindingWay.TwoWay:
                    DoOneWayBinding(converter);
                    DoOneWayBindingToSource(converter);
                    // Runs after both subscriptions, so the form change this causes can write the
                    // converted value back to the model.
                    SetDefaultValueInForm(converter);
                    break;
                case BindingWay.OneWay:
                    DoOneWayBinding(converter);
                    SetDefaultValueInForm(converter);
                    break;
                case BindingWay.OneWayToSource:
                    DoOneWayBindingToSource(converter);
                    // The model takes the form's current value, as the form is the source.
                    SetDefaultValueInViewModel(converter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike CreateBinding, the TwoWay and OneWay cases set no initial form value, so the form
        /// shows the model's value only after its first notification.
        /// </summary>
        internal void CreateBindingThreadSafe(BindingWay bindingWay, IConverter converter)
        {
            converter = (converter == null) ? new NullConverter() : converter;
            switch (bindingWay)
            {
                case BindingWay.TwoWay:
                    DoOneWayBindingThreadSafe(converter);
                    DoOneWayBindingToSource(converter);
                    break;
                case BindingWay.OneWay:
                    DoOneWayBindingThreadSafe(converter);
                    break;
                case BindingWay.OneWayToSource:
                    DoOneWayBindingToSource(converter);
                    SetDefaultValueInViewModel(converter);
                    break;
                default:
                    break;
            }
        }

        private void DoOneWayBinding(IConverter converter)
        {
            viewModel.PropertyChanged += (object o, PropertyChangedEventArgs e) =>
            {
                // Only a notification naming this property is handled; a null or empty name,
                // meaning all properties changed, is not.
                if (e.PropertyName == viewModelPropertyName)
                {
                    object value = converter.ConvertFromViewModelToForm(viewModelProperty.GetValue(viewModel));
                    // != compares object references: two boxed 5s differ, so value types are
                    // always written, while the same string instance is skipped.
                    if (formProperty.GetValue(formControl) != value) formProperty.SetValue(formControl, value);
                }
            };
        }

        private void DoOneWayBindingThreadSafe(IConverter converter)
        {
            viewModel.PropertyChanged += (object o, PropertyChangedEventArgs e) =>
            {
                if (e.PropertyName == viewModelPropertyName)
                {
                    object value = converter.ConvertFromViewModelToForm(viewModelProperty.GetValue(viewModel));
                    if (formProperty.GetValue(formControl) != value)
                    {
                        try
                        {
                            // Any exception from the direct write repeats it through Invoke on the
                            // control's thread; value is captured for that delegate.
                            formProperty.SetValue(formControl, value);
                        }
                        catch
                        {
                            formControl.Invoke((MethodInvoker)delegate
                            {
                                formProperty.SetValue(formControl, value);
                            });
                        }
                    }

                }
            };
        }

        private void DoOneWayBindingToSource(IConverter converter)
        {
            // The event is static and shared by every binding, so each handler filters by sender.
            Notifier.ObjectChanged += (object o, System.EventArgs e) =>
            {
                if (o == formControl)
                {
                    object value = converter.ConvertFromFormToViewModel(formProperty.GetValue(formControl));
                    // Same reference comparison as the form-side write.
                    if (viewModelProperty.GetValue(viewModel) != value) viewModelProperty.SetValue(viewModel, value);
                }
            };
        }

        private void SetDefaultValueInViewModel(IConverter converter)
        {
            viewModelProperty.SetValue(viewModel, converter.ConvertFromFormToViewModel(formProperty.GetValue(formControl)));
        }

        private void SetDefaultValueInForm(IConverter converter)
        {
            formProperty.SetValue(formControl, converter.ConvertFromViewModelToForm(viewModelProperty.GetValue(viewModel)));
        }
    }
}
