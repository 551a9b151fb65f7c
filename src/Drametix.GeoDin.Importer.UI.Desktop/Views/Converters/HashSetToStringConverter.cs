using System.Globalization;
using System.Windows.Data;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Converters;

/// <summary>
/// Represents a converter that converts a HashSet&lt;string&gt; to its string representation by joining its elements.
/// </summary>
public class HashSetToStringConverter : IValueConverter {
    /// <summary>
    /// Converts a HashSet&lt;string&gt; to its string representation by joining its elements.
    /// </summary>
    /// <param name="value">The HashSet&lt;string&gt; to convert.</param>
    /// <param name="targetType">The type of the target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>The string representation of the HashSet&lt;string&gt;.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is HashSet<string> hashSet ? string.Join(", ", hashSet) : string.Empty;

    /// <summary>
    /// This method is not supported and throws a NotSupportedException.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
