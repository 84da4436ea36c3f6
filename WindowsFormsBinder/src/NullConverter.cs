/*
 * Passes values through unchanged in both directions; PropertyBinder uses it when no converter is
 * given.
 */
namespace WindowsFormsBinder
{
    class NullConverter : IConverter
    {
        public object ConvertFromFormToViewModel(object ValueInForm)
        {
            return ValueInForm;
        }

        public object ConvertFromViewModelToForm(object ValueInViewModel)
        {
            return ValueInViewModel;
        }
    }
}
