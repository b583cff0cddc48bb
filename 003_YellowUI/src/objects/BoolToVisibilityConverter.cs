/*
 * Four WPF value converters: two map bool to Visibility and back, two map it the inverse way, and
 * one turns a height into a font size. Each Convert checks the input type with a pattern match and
 * falls back to a fixed value otherwise, so null or a wrong type never throws in Convert.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace YellowUI.objects
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool boolValue)
            {
                // false gives Collapsed rather than Hidden, so the element also gives up its
                // layout space.
                return boolValue ? Visibility.Visible : Visibility.Collapsed;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility visibility)
            {
                // Hidden maps back to false, the same as Collapsed.
                return visibility == Visibility.Visible;
            }
            return false;
        }
    }

    public class FontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: a height of 30 gives 18; a height of 12 gives 7.2, which is raised to the
            // floor of 10. Any non-double input, null included, yields 12.
            if (value is double actualHeight)
            {
                // 폰트 크기를 높이의 60%로 설정, 최소 10pt
                return Math.Max(10, actualHeight * 0.6);
            }
            return 12;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotImplementedException();
        }
    }


    // Bool을 Visibility로 변환하는 컨버터
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool boolValue)
            {
                // true일 때 Collapsed, false일 때 Visible
                return boolValue ? Visibility.Collapsed : Visibility.Visible;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility visibility)
            {
                // Unlike InverseBoolToVisibilityConverter, Hidden maps back to true here, since
                // anything other than Visible counts as true.
                return visibility != Visibility.Visible;
            }
            return false;
        }
    }

    public class InverseBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool boolValue)
            {
                return boolValue ? Visibility.Collapsed : Visibility.Visible;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility visibility)
            {
                // Only Collapsed maps to true; Hidden and Visible both give false.
                return visibility == Visibility.Collapsed;
            }
            return false;
        }
    }

}
