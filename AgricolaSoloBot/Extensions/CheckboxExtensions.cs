/*
 * Stores an integer "NumericId" on any Xamarin.Forms bindable object as an attached property, read
 * and written through extension methods; unset objects read zero.
 */
using Xamarin.Forms;

namespace AgricolaSoloBot.Extensions
{
    public static class CheckboxExtensions
    {
        public static readonly BindableProperty NumericIdProperty =
            BindableProperty.CreateAttached("NumericId", typeof(int), typeof(CheckBox), default(int));
        /// <summary>
        /// The unboxing cast holds because the property is registered as int.
        /// </summary>
        public static int GetNumericId(this BindableObject view) => (int)view.GetValue(NumericIdProperty);
        public static void SetNumericId(this BindableObject view, int value) => view.SetValue(NumericIdProperty, value);

    }
}
