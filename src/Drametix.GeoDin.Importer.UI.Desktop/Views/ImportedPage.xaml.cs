/*
 * Code-behind for the imported page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class ImportedPage : UserControl {
    public ImportedPage() {
        InitializeComponent();
    }
}
