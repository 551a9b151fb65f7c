/*
 * Picks ErrorTemplate only when the item itself is a boxed true. False, null or any other object,
 * such as a view model, gets NormalTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Selectors;

/// <summary>
/// Represents a template selector that selects different templates based on whether the item is an error or not.
/// </summary>
public class ErrorTemplateSelector : DataTemplateSelector {
    public DataTemplate ErrorTemplate { get; set; }
    public DataTemplate NormalTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container) {
        return item is bool isError && isError ? ErrorTemplate : NormalTemplate;
    }
}
