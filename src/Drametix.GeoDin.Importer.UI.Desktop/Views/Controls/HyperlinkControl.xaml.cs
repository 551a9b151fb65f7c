/*
 * Shows one hyperlink whose address and text come from two dependency properties bound in the
 * markup, and opens the address through the operating system shell when clicked instead of
 * navigating inside WPF.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for HyperlinkControl.xaml
/// </summary>
public partial class HyperlinkControl : UserControl
{
    public HyperlinkControl() => InitializeComponent();

    /// <summary>
    /// NavigationUri Dependency Property
    /// </summary>
    public static readonly DependencyProperty NavigationUriProperty =
        DependencyProperty.Register("NavigationUri", typeof(Uri), typeof(HyperlinkControl));

    /// <summary>
    /// Gets or sets the NavigationUri property. 
    /// </summary>
    public Uri NavigationUri
    {
        get => (Uri)GetValue(NavigationUriProperty);
        set => SetValue(NavigationUriProperty, value);
    }

    /// <summary>
    /// LinkText Dependency Property
    /// </summary>
    public static readonly DependencyProperty LinkTextProperty =
        DependencyProperty.Register("LinkText", typeof(string), typeof(HyperlinkControl), new PropertyMetadata("Click here"));

    /// <summary>
    /// Gets or sets the LinkText property. 
    /// </summary>
    public string LinkText
    {
        get => (string)GetValue(LinkTextProperty);
        set => SetValue(LinkTextProperty, value);
    }

    private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
    {
        // AbsoluteUri needs NavigationUri to be set and absolute; UseShellExecute hands the string
        // to the shell, which opens it with its default handler rather than treating it as an
        // executable path.
        var startInfo = new ProcessStartInfo(NavigationUri.AbsoluteUri)
        {
            UseShellExecute = true,
        };
        Process.Start(startInfo);
        // Marking the event handled stops the hyperlink from also trying its own navigation.
        e.Handled = true;
    }
}
