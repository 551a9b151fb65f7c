/*
 * Code-behind for the view that hosts the import wizard; it only loads XAML.
 */
using DevExpress.Xpf.Controls;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class MainView : UserControl {
    public MainView() {
        InitializeComponent();
    }
}
