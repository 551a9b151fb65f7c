/*
 * Hosts a DevExpress wait indicator with DeferedVisibility set; the code-behind only loads the
 * markup.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for WaitIndicator.xaml
/// </summary>
public partial class WaitIndicator : UserControl
{
    public WaitIndicator() => InitializeComponent();
}
