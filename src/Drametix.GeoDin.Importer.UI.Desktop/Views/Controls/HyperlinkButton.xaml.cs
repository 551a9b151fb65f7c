/*
 * A button that opens NavigationUri through the shell when clicked. LinkText defaults to "Click
 * here" unless it is set.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

public partial class HyperlinkButton : UserControl {
    public static readonly DependencyProperty NavigationUriProperty =
        DependencyProperty.Register("NavigationUri", typeof(Uri), typeof(HyperlinkButton));

    public static readonly DependencyProperty LinkTextProperty =
        DependencyProperty.Register("LinkText", typeof(string), typeof(HyperlinkButton), new PropertyMetadata("Click here"));

    public Uri NavigationUri {
        get => (Uri)GetValue(NavigationUriProperty);
        set => SetValue(NavigationUriProperty, value);
    }

    public string LinkText {
        get => (string)GetValue(LinkTextProperty);
        set => SetValue(LinkTextProperty, value);
    }

    public HyperlinkButton() {
        InitializeComponent();
    }

    private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) { }

    /// <summary>
    /// Wired to the inner Button's Click. UseShellExecute lets the shell open the absolute URI with
    /// its default handler instead of starting it as an executable. Marking the event handled stops
    /// the click from bubbling further.
    /// </summary>
    private void Hyperlink_RequestNavigate(object sender, RoutedEventArgs e) {
        Process.Start(new ProcessStartInfo(NavigationUri.AbsoluteUri) { UseShellExecute = true });
        e.Handled = true;
    }
}
