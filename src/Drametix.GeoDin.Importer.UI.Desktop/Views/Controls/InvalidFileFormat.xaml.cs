/*
 * Shows a wrapping text block named Message for an invalid-file notice; the code-behind only loads
 * the markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for InvalidFileFormat.xaml
/// </summary>
public partial class InvalidFileFormat : UserControl
{
    public InvalidFileFormat() => InitializeComponent();
}
