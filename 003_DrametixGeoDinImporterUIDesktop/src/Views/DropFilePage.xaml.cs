/*
 * Code-behind for the drop-file page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class DropFilePage : UserControl {
    public DropFilePage() {
        InitializeComponent();
    }
}
