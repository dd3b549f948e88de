// Stand-in for Syncfusion's SfNumericUpDown for Xamarin.Forms: a number that stays between its
// Minimum and Maximum. As in Syncfusion's, Value is an object, so a bound value keeps its type.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public class SfNumericUpDown : View
    {
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(
            nameof(Minimum), typeof(double), typeof(SfNumericUpDown), double.MinValue, propertyChanged: OnLimitChanged);

        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(
            nameof(Maximum), typeof(double), typeof(SfNumericUpDown), double.MaxValue, propertyChanged: OnLimitChanged);

        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(object), typeof(SfNumericUpDown), 0d, BindingMode.TwoWay, coerceValue: CoerceValue);

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        private static object CoerceValue(BindableObject bindable, object value)
        {
            var numeric = (SfNumericUpDown)bindable;
            double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return number < numeric.Minimum ? numeric.Minimum : number > numeric.Maximum ? numeric.Maximum : value;
        }

        private static void OnLimitChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var numeric = (SfNumericUpDown)bindable;
            numeric.Value = numeric.Value;
        }
    }
}
