/*
 * Xamarin.Forms view that marks where a banner goes. Its AdUnitType bindable property, empty by
 * default and bound one-way, names the AdUnits entry that the Android renderer loads.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZennoRen.Advertising
{
    public class AdvertisingView : View
    {
        private static readonly string cDefaultValue = "";

        public static readonly BindableProperty AdUnitTypeProperty = BindableProperty.Create(
            "AdUnitType",
            typeof(string),
            typeof(AdvertisingView),
            cDefaultValue,
            BindingMode.OneWay);

        public string AdUnitType
        {
            
            get => (string)GetValue(AdUnitTypeProperty);

            set => SetValue(AdUnitTypeProperty, value);
        }
    }
}
