namespace WindowsFormsBinder
{
    /// <summary>
    /// Converts values between a view-model property and a control property in both directions.
    /// </summary>
    public interface IConverter
    {
        /// <summary>
        /// This method converts a value (from ViewModel) to a new value that will be used in the form
        /// </summary>
        /// <param name="ValueInViewModel">The value that will be converted</param>
        /// <returns>The new value to be assigned in the form, converted from the value in the ViewModel</returns>
        object ConvertFromViewModelToForm(object ValueInViewModel);

        /// <summary>
        /// This method converts a value (from form) to a new value that will be used in the ViewModel
        /// </summary>
        /// <param name="ValueInForm">The value that will be converted</param>
        /// <returns>The new value to be assigned in the ViewModel, converted from the value in the form</returns>
        object ConvertFromFormToViewModel(object ValueInForm);
    }
}
