// Stand-in for the DateTimePicker of the Extended WPF Toolkit (XAML namespace
// http://schemas.xceed.com/wpf/xaml/toolkit), whose package no registry here serves.
// Written from the program's calls (WindowMeterStorage.xaml and .xaml.cs), with only
// what they use: Format="Custom" in XAML, FormatString, and Value as DateTime?.

using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>How the picker formats its value; the program uses only Custom (FormatString).</summary>
    public enum DateTimeFormat
    {
        Custom
    }

    /// <summary>
    /// A text box that shows Value in FormatString; typed text that parses exactly in
    /// FormatString becomes Value, other text leaves Value as it was and is put back on
    /// leaving the box.
    /// </summary>
    public class DateTimePicker : TextBox
    {
        private DateTime? value;
        private string formatString;
        private bool showingValue;

        public DateTimeFormat Format { get; set; }

        public string FormatString
        {
            get { return formatString; }
            set
            {
                formatString = value;
                ShowValue();
            }
        }

        public DateTime? Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ShowValue();
            }
        }

        private string EffectiveFormat
        {
            get { return string.IsNullOrEmpty(formatString) ? "G" : formatString; }
        }

        private void ShowValue()
        {
            // Setting Text raises TextChanged; the flag keeps that from parsing the shown text
            // back into Value (which would drop what the format does not show, such as milliseconds).
            showingValue = true;
            try
            {
                Text = value.HasValue
                    ? value.Value.ToString(EffectiveFormat, CultureInfo.CurrentCulture)
                    : string.Empty;
            }
            finally
            {
                showingValue = false;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (showingValue) return;
            DateTime parsed;
            if (DateTime.TryParseExact(Text, EffectiveFormat, CultureInfo.CurrentCulture,
                    DateTimeStyles.AllowWhiteSpaces, out parsed))
            {
                value = parsed;
            }
        }

        protected override void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            ShowValue();
        }
    }
}
