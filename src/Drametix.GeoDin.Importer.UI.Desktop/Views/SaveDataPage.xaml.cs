/*
 * Code-behind for the save-data page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class SaveDataPage : UserControl {
    public SaveDataPage() {
        InitializeComponent();
    }
}
