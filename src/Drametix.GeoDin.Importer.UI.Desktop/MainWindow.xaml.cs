/*
 * The main window's sidebar column is fixed at 181 pixels once the XAML loads.
 */
using DevExpress.Xpf.Core;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop;

public partial class MainWindow : ThemedWindow {
    public MainWindow() {
        InitializeComponent();
        SideBarColumn.Width = new(Invariants.Default.SIDE_BAR_WIDTH);
    }
}
