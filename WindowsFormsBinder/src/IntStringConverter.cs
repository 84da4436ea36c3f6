/*
 * Turns form text into an int, giving 0 for text such as "" or "1.5" that int.TryParse rejects,
 * and turns model values into their ToString.
 */
namespace WindowsFormsBinder
{
    public class IntStringConverter : IConverter
    {
        public object ConvertFromFormToViewModel(object ValueInForm)
        {
            int tryVal;
            if (int.TryParse(ValueInForm.ToString(), out tryVal))
                return tryVal;
            return 0;
        }

        public object ConvertFromViewModelToForm(object ValueInViewModel)
        {
            return ValueInViewModel.ToString();
        }
    }
}
