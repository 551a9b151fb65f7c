/*
 * Plays a video that starts only on request, with a controller bar that fades in while the pointer
 * is over the video. Between Play and Pause, Stop, the media's end or unload, a one-second
 * dispatcher timer copies the element's duration and position into the slider and time text, and
 * slider changes seek the element. Source and Position go straight to the inner MediaElement, and
 * full screen is only an event for the host to handle. _isControllerBarVisible records the last
 * fade requested, so the mouse handlers neither restart nor undo a fade needlessly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for MediaPlayer.xaml.
/// </summary>
public partial class MediaPlayer : UserControl
{
    private DispatcherTimer _timer;
    private bool _isControllerBarVisible;
    private bool _isTimerUpdate;

    public MediaPlayer()
    {
        InitializeComponent();
        InitializeTimer();
    }

    private void InitializeTimer()
    {
        _timer = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(1),
        };
        _timer.Tick += Timer_Tick;
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        // Before the media opens, NaturalDuration has no TimeSpan, so the tick leaves the slider
        // and text as they are.
        if (!mediaElement.NaturalDuration.HasTimeSpan) return;
        positionSlider.Maximum = mediaElement.NaturalDuration.TimeSpan.TotalSeconds;
        _isTimerUpdate = true;
        positionSlider.Value = mediaElement.Position.TotalSeconds;
        _isTimerUpdate = false;
        // Example: at 75 s of a 200 s clip, the slider gets Maximum 200 and Value 75, and the text
        // reads 01:15 / 03:20.
        timeIndicator.Text = $"{mediaElement.Position:mm\\:ss} / {mediaElement.NaturalDuration.TimeSpan:mm\\:ss}";
    }

    private void Play_Clicked(object sender, RoutedEventArgs e)
    {
        Play();
    }

    private void Stop_Clicked(object sender, RoutedEventArgs e)
    {
        Stop();
    }

    private void FullScreen_Clicked(object sender, RoutedEventArgs e)
    {
        RequestFullScreen?.Invoke(this, EventArgs.Empty);
    }

    private void PositionSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        // This runs for user drags and also when the timer or Stop writes to Value; drags and Stop
        // seek the element, the timer's own writes do not, and the duration check stops seeks
        // before the media has opened.
        if (!_isTimerUpdate && mediaElement.NaturalDuration.HasTimeSpan)
        {
            mediaElement.Position = TimeSpan.FromSeconds(positionSlider.Value);
        }
    }

    public static readonly DependencyProperty SourceProperty =
        DependencyProperty.Register("Source", typeof(Uri), typeof(MediaPlayer), new PropertyMetadata(null, OnSourceChanged));

    public Uri Source
    {
        get => (Uri)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var view = (MediaPlayer)d;
        // Because LoadedBehavior is Manual, a new source does not play until Play is called.
        view.mediaElement.Source = (Uri)e.NewValue;
    }

    public static readonly DependencyProperty ShowControllerProperty =
        DependencyProperty.Register("ShowController", typeof(bool), typeof(MediaPlayer), new PropertyMetadata(false, OnShowControllerChanged));

    public bool ShowController
    {
        get => (bool)GetValue(ShowControllerProperty);
        set => SetValue(ShowControllerProperty, value);
    }

    private static void OnShowControllerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var view = (MediaPlayer)d;
        // The default false never runs this callback, so the bar keeps the markup's Hidden until
        // the property changes. The fade storyboards change only Opacity, so they cannot show a
        // bar that this has hidden.
        view.controllerBar.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
    }

    public static readonly DependencyProperty PositionProperty =
        DependencyProperty.Register("Position", typeof(TimeSpan), typeof(MediaPlayer), new PropertyMetadata(TimeSpan.Zero, OnPositionChanged));

    public TimeSpan Position
    {
        get => (TimeSpan)GetValue(PositionProperty);
        set => SetValue(PositionProperty, value);
    }
    public event EventHandler RequestFullScreen;

    public static readonly DependencyProperty ShowFullScreenButtonProperty =
        DependencyProperty.Register("ShowFullScreenButton", typeof(bool), typeof(MediaPlayer), new PropertyMetadata(true, OnShowFullScreenButtonChanged));

    public bool ShowFullScreenButton
    {
        get => (bool)GetValue(ShowFullScreenButtonProperty);
        set => SetValue(ShowFullScreenButtonProperty, value);
    }

    private static void OnShowFullScreenButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var view = (MediaPlayer)d;
        view.fullScreenButton.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
    }

    private static void OnPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var view = (MediaPlayer)d;
        // Values flow only into the element; playback progress is never written back into this
        // property.
        view.mediaElement.Position = (TimeSpan)e.NewValue;
    }

    /// <summary>
    /// Starts playback of the media.
    /// </summary>
    public void Play()
    {
        // The centred start button is collapsed after the first play, and nothing in this class
        // shows it again.
        initialPlayButton.Visibility = Visibility.Collapsed;
        playButton.Focus();

        // Playback starts with the bar faded out; it fades back in on the next mouse entry over
        // the video.
        HideControllerBar();

        mediaElement.Play();
        _timer.Start();
    }

    /// <summary>
    /// Pauses playback of the media.
    /// </summary>
    public void Pause()
    {
        mediaElement.Pause();
        _timer.Stop();
    }

    /// <summary>
    /// Stops playback of the media.
    /// </summary>
    public void Stop()
    {
        mediaElement.Stop();
        _timer.Stop();
        // Resetting the slider fires PositionSlider_ValueChanged, which moves the element back to
        // zero once its duration is known.
        positionSlider.Value = 0;
    }

    /// <summary>
    /// Show the MediaController.
    /// </summary>
    public void ShowControllerBar()
    {
        var storyboard = (Storyboard)FindResource("ShowControllerBar");
        storyboard.Begin();
        _isControllerBarVisible = true;
    }

    /// <summary>
    /// Hide the MediaController.
    /// </summary>
    public void HideControllerBar()
    {
        var storyboard = (Storyboard)FindResource("HideControllerBar");
        storyboard.Begin();
        _isControllerBarVisible = false;
    }

    private void MediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
    {
        MessageBox.Show("Failed to load media: " + e.ErrorException.Message, "Media Load Error", MessageBoxButton.OK, MessageBoxImage.Error);
    }

    private void ControllerBar_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
    {
        if (_isControllerBarVisible)
        {
            var position = e.GetPosition(mediaElement);
            if (position.X > 0 || position.X < mediaElement.ActualWidth || position.Y > 0 || position.Y < mediaElement.ActualHeight)
                return;
        }

        if (!mediaElement.CanPause) return;
        ShowControllerBar();
    }

    private void ControllerBar_MouseLeave(object o, System.Windows.Input.MouseEventArgs e)
    {
        if (!mediaElement.CanPause) return;
        var position = e.GetPosition(mediaElement);

        // Hides only when the pointer ends up outside the video's bounds: with a 640×360 element,
        // leaving the bar at (100, 340) keeps it shown, while leaving at (650, 100) fades it out.
        if (position.X < 0 || position.X > mediaElement.ActualWidth || position.Y < 0 || position.Y > mediaElement.ActualHeight)
        {
            HideControllerBar();
        }
    }

    private void MediaElement_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
    {
        // Skipping when the bar is already flagged visible avoids restarting the fade-in on every
        // entry.
        if (_isControllerBarVisible) return;
        ShowControllerBar();
    }

    private void MediaElement_OnMouseLeave(object o, System.Windows.Input.MouseEventArgs e)
    {
        var position = e.GetPosition(mediaElement);

        // The bar lies over the video, so moving onto it raises this leave with the pointer still
        // inside the bounds; the check keeps the bar from fading while it is in use.
        if (position.X < 0 || position.X > mediaElement.ActualWidth || position.Y < 0 || position.Y > mediaElement.ActualHeight)
        {
            HideControllerBar();
        }
    }

    private void MediaElement_OnMediaOpened(object sender, RoutedEventArgs e)
    {
        Background = new SolidColorBrush(Colors.Transparent);
    }

    /// <summary>
    /// The timer stops when the media ends or the control unloads; Play starts it again.
    /// </summary>
    private void MediaElement_OnMediaEnded(object sender, RoutedEventArgs e) => _timer.Stop();

    private void MediaPlayer_OnUnloaded(object sender, RoutedEventArgs e) => _timer.Stop();
}
