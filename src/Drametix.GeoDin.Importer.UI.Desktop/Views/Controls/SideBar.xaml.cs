/*
 * An empty grid panel whose constructor fixes both Width and MaxWidth at 181, so it never widens.
 */
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for SideBar.xaml
/// </summary>
public partial class SideBar : UserControl
{
    public SideBar()
    {
        InitializeComponent();
        Width = Invariants.Default.SIDE_BAR_WIDTH;
        MaxWidth = Invariants.Default.SIDE_BAR_WIDTH;
    }
}
