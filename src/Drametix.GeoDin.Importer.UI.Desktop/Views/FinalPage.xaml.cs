/*
 * Code-behind for the final wizard page. It opens the bundled PDF tutorial through the shell and
 * keeps at most one full-screen video window open. When that window closes, the page drops its
 * reference and unsubscribes, so another window can be opened.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;
public partial class FinalPage : UserControl {
    private FullScreenVideoWindow? _fullScreenVideoWindow;

    public FinalPage() {
        InitializeComponent();
    }

    FinalPageViewModel? ViewModel => (FinalPageViewModel)DataContext;

    private void PlayButton_Click(object sender, RoutedEventArgs e) {
        VideoPlayer.Play();
    }

    /// <summary>
    /// The page's player stops and the full-screen window goes on from where it was. The player's
    /// Position only passes values into its element, so the element's own position is read.
    /// </summary>
    private void VideoPlayer_OnRequestFullScreen(object sender, EventArgs e) {
        VideoPlayer.Pause();
        OpenFullScreenVideoWindow(VideoPlayer.Source, VideoPlayer.mediaElement.Position);
    }

    private void OpenFullScreenVideoWindow(Uri videoSource, TimeSpan position) {
        // An open window blocks a second one, and only the Closed handler clears this field.
        if (_fullScreenVideoWindow is not null) { return; }

        _fullScreenVideoWindow = new(videoSource, position);
        _fullScreenVideoWindow.Closed += FullScreenVideoWindow_Closed;
        _fullScreenVideoWindow.Show();
        _fullScreenVideoWindow.Play();
    }

    private void FullScreenVideoWindow_Closed(object sender, EventArgs e) {
        if (_fullScreenVideoWindow is null) { return; }

        _fullScreenVideoWindow.Closed -= FullScreenVideoWindow_Closed;
        _fullScreenVideoWindow = null;
    }

    private void OpenPdfButton_Click(object sender, RoutedEventArgs e) {
        // The path is resolved against the application's folder, whatever the working directory.
        // If no viewer can be started, the error is shown in a message box instead of being thrown.
        string pdfFilePath = Path.Combine(AppContext.BaseDirectory, "Assets/PDF_tutorial.pdf");
        try {
            ProcessStartInfo info = new ProcessStartInfo(pdfFilePath) { UseShellExecute = true };
            Process.Start(info);
        } catch (Exception ex) {
            MessageBox.Show("An error occurred while trying to open the PDF file: " + ex.Message);
        }
    }

    private void WatchVideoClick(object sender, RoutedEventArgs e) {
        VideoPlayer.Stop();
        OpenFullScreenVideoWindow(VideoPlayer.Source, TimeSpan.Zero);
    }
}
