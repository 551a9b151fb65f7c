/*
 * Error page whose help links all share OnNavigate. That handler opens the link's absolute URI
 * through the shell and marks the navigation handled.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class LoadDataErrorPage : UserControl {
    public LoadDataErrorPage() {
        InitializeComponent();
    }

    private void OnNavigate(object sender, RequestNavigateEventArgs e) {
        Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
        e.Handled = true;
    }
}
