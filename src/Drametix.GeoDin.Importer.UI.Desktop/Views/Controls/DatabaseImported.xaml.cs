/*
 * Shows a database name that defaults to "<unknown>" until one is set. The control is its own
 * DataContext, so bindings in its XAML resolve against its own properties.
 */
using System.Windows;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

public partial class DatabaseImported : UserControl {


    public static readonly DependencyProperty DatabaseNameProperty =
        DependencyProperty.Register("DatabaseName", typeof(string), typeof(DatabaseImported), new(defaultValue: "<unknown>"));

    public string DatabaseName {
        get { return (string)GetValue(DatabaseNameProperty); }
        set { SetValue(DatabaseNameProperty, value); }
    }

    public DatabaseImported() {
        InitializeComponent();
        DataContext = this;  // Set the DataContext to the current instance
    }
}
