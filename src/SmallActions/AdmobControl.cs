/*
 * A plain View with no drawing logic of its own that exposes the ad unit id as a two-way bindable
 * property, empty by default.
 */
using Xamarin.Forms;

namespace Quavetia.SmallActions
{
    public class AdmobControl : View
    {
        public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(AdmobControl), string.Empty, BindingMode.TwoWay);

        public string AdUnitId
        {
            get => (string)GetValue(AdUnitIdProperty);
            set => SetValue(AdUnitIdProperty, value);
        }
    }
}
