/*
 * Code-behind for the process-data page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class ProcessDataPage : UserControl {
    public ProcessDataPage() {
        InitializeComponent();
    }
}
