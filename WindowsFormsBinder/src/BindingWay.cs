/*
 * Direction of a property binding: both ways, model to form, or form to model.
 */
namespace WindowsFormsBinder
{
    public enum BindingWay
    {
        TwoWay,
        OneWay,
        OneWayToSource
    }
}
