/*
 * Scales numbers by a fixed factor and truncates to int in both directions: with factor 100, model
 * 0.257 shows as 25, and form 25 goes back as 0. Values are parsed from their ToString.
 */
namespace WindowsFormsBinder
{
    public class FactorConverter : IConverter
    {
        private readonly float factorFromViewModelToView;

        public FactorConverter(float factorFromViewModelToView)
        {
            this.factorFromViewModelToView = factorFromViewModelToView;
        }

        public object ConvertFromFormToViewModel(object ValueInForm)
        {
            return (int)(float.Parse(ValueInForm.ToString()) / factorFromViewModelToView);
        }

        public object ConvertFromViewModelToForm(object ValueInViewModel)
        {
            return (int)(factorFromViewModelToView * float.Parse(ValueInViewModel.ToString()));
        }
    }
}
