/*
 * Plays a video full screen, starting from a given position, and closes when Escape is pressed.
 */
using System.Windows;
using System.Windows.Input;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views;

public partial class FullScreenVideoWindow : Window {
    private readonly TimeSpan _initialPosition;

    public FullScreenVideoWindow(Uri videoSource, TimeSpan position) {
        InitializeComponent();
        _initialPosition = position;
        VideoPlayer.Source = videoSource;
        VideoPlayer.Position = position;

        Loaded += FullScreenVideoWindow_Loaded;
    }

    /// <summary>
    /// Once loaded, the window is maximized and made borderless and the start position is applied
    /// again. MediaOpened applies it once more before playing, so playback begins at the requested
    /// point once the media is ready.
    /// </summary>
    private void FullScreenVideoWindow_Loaded(object sender, RoutedEventArgs e) {
        WindowState = WindowState.Maximized;
        WindowStyle = WindowStyle.None;

        VideoPlayer.Position = _initialPosition;
    }

    public void Play() {
        VideoPlayer.Play();
    }

    public void Stop() {
        VideoPlayer.Stop();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e) {
        if (e.Key == Key.Escape) {
            Close();
        }
    }

    private void MediaElement_MediaOpened(object sender, RoutedEventArgs e) {
        VideoPlayer.Position = _initialPosition;
        VideoPlayer.Play();
    }
}
