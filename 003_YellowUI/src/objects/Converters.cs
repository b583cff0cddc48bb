/*
 * Turns a row's source flag, origin string and primary-key flag into either a label or a brush for
 * WPF bindings. Both multi-converters read the same three values in the same order (bool, string,
 * bool) and fall back to an empty label or the default brushes when values are missing or of
 * another type. The brush converter keeps six settable brushes and raises change notifications so
 * bindings that read them refresh, and its internal helpers let other code raise those
 * notifications by name. A single-value converter maps a bool to the same label and back.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace YellowUI.objects
{
    public class PrimaryKeyMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// A label appears only when the first value is true and the row has either the primary-key
        /// flag or a non-empty origin; for example {true, "Orders", false} gives "Primary Key"
        /// while {true, "", false} gives "". Fewer than three values or mismatched types also give
        /// an empty string.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length >= 3 &&
                values[0] is bool isSource &&
                values[1] is string origin &&
                values[2] is bool isPK)
            {
                if (isSource)
                {
                    if (isPK)
                    {
                        return "Primary Key";
                    }
                    else if (!string.IsNullOrEmpty(origin))
                    {
                        return "Primary Key";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class RowBackgroundMultiConverter : IMultiValueConverter, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Raises PropertyChanged for any name given, whether or not it matches a property here.
        /// </summary>
        internal void NotifyPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        // Bindings on the named row item, or on an attribute slot's brushes (PK, FK...), take the current brushes.
        internal void UpdateRowItemBackground(string item) => NotifyPropertyChanged(item);
        /// <summary>
        /// Raises the two names built from the slot prefix; "PK" yields "PKBackground" and
        /// "PKForeground", which match the brush properties.
        /// </summary>
        internal void ApplyPropertiesToAttribSlots(string slot) { NotifyPropertyChanged(slot + "Background"); NotifyPropertyChanged(slot + "Foreground"); }

        /// <summary>
        /// Initial brushes; each setter below replaces one and notifies under its own property
        /// name.
        /// </summary>
        private SolidColorBrush _pkBackground = new SolidColorBrush(Color.FromRgb(255, 235, 156));
        private SolidColorBrush _pkForeground = Brushes.Black;
        private SolidColorBrush _fkBackground = new SolidColorBrush(Color.FromRgb(198, 239, 206));
        private SolidColorBrush _fkForeground = Brushes.Black;
        private SolidColorBrush _defaultBackground = new SolidColorBrush(Colors.Transparent);
        private SolidColorBrush _defaultForeground = Brushes.Black;

        public SolidColorBrush PKBackground
        {
            get => _pkBackground;
            set { _pkBackground = value; OnPropertyChanged(nameof(PKBackground)); }
        }

        public SolidColorBrush PKForeground
        {
            get => _pkForeground;
            set { _pkForeground = value; OnPropertyChanged(nameof(PKForeground)); }
        }

        public SolidColorBrush FKBackground
        {
            get => _fkBackground;
            set { _fkBackground = value; OnPropertyChanged(nameof(FKBackground)); }
        }

        public SolidColorBrush FKForeground
        {
            get => _fkForeground;
            set { _fkForeground = value; OnPropertyChanged(nameof(FKForeground)); }
        }

        public SolidColorBrush DefaultBackground
        {
            get => _defaultBackground;
            set { _defaultBackground = value; OnPropertyChanged(nameof(DefaultBackground)); }
        }

        public SolidColorBrush DefaultForeground
        {
            get => _defaultForeground;
            set { _defaultForeground = value; OnPropertyChanged(nameof(DefaultForeground)); }
        }

        /// <summary>
        /// The parameter picks the Background or Foreground brush of the chosen pair. For a source
        /// row, the primary-key flag or a non-empty origin selects the FK pair, and otherwise the
        /// PK pair is used. Rows that are not a source, and values that fail the type checks, get
        /// the default pair.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length >= 3 &&
                values[0] is bool isSource &&
                values[1] is string origin &&
                values[2] is bool isPK)
            {
                if (parameter is string param)
                {
                    if (isSource)
                    {
                        if (isPK)
                        {
                            // Example: parameter "Background" with {true, "", true} returns
                            // FKBackground, the same brush a non-empty origin yields.
                            return param == "Background" ? FKBackground : FKForeground;
                        }
                        else if (param == "Background")
                        {
                            if (!string.IsNullOrEmpty(origin))
                            {
                                return FKBackground;
                            }
                            else
                            {
                                return PKBackground;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(origin))
                            {
                                return FKForeground;
                            }
                            else
                            {
                                return PKForeground;
                            }                            
                        }

                    }
                }
                else
                {
                    // A non-string parameter is compared by its ToString text, so anything other
                    // than "Background" gets the foreground brush.
                    return parameter.ToString() == "Background" ? DefaultBackground : DefaultForeground;
                }
            }
            // Reached for non-source rows and for values that fail the type checks.
            return parameter.ToString() == "Background" ? DefaultBackground : DefaultForeground;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class IsNullToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boolean true maps to the label; false, null or other types give an empty
            // string.
            return value is bool isNested ? (isNested ? "Primary Key" : "") : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reverses Convert: exactly "Primary Key" gives true, and any other string or
            // non-string gives false.
            return value is string msg ? msg == "Primary Key" : false;
        }
    }

}
