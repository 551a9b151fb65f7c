/*
 * Code-behind for the drop-file page; it hands the paths of files dropped on it to its view model.
 */
using System.Windows;
using System.Windows.Controls;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class DropFilePage : UserControl {
    public DropFilePage() {
        InitializeComponent();
    }

    private void OnFilesDropped(object sender, DragEventArgs e) {
        if (DataContext is IFilesDropped target && e.Data.GetData(DataFormats.FileDrop) is string[] files) {
            target.OnFilesDropped(files);
        }
    }
}
