/*
 * Maps true to Visible and false to Collapsed, so a hidden element takes no layout space. A null
 * or non-bool value throws on the cast, and converting back is not supported.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Converters;

public class BooleanToVisibilityConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (bool)value ? Visibility.Visible : Visibility.Collapsed;
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
