/*
 * Stacks a semi-bold wrapping title above a presenter that shows whatever element the host puts in
 * MessageControl, with the presenter's visibility bound to MessageVisibility.
 */
using System.Windows;
using System.Windows.Controls;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for PageInfo.xaml
/// </summary>
public partial class PageInfo : UserControl
{
    /// <summary>
    /// Defaults to Collapsed, so a message element supplied without also setting this stays hidden.
    /// </summary>
    public static readonly DependencyProperty MessageVisibilityProperty =
        DependencyProperty.Register("MessageVisibility", typeof(Visibility), typeof(PageInfo), new PropertyMetadata(Visibility.Collapsed));

    public Visibility MessageVisibility
    {
        get => (Visibility)GetValue(MessageVisibilityProperty);
        set => SetValue(MessageVisibilityProperty, value);
    }

    public static readonly DependencyProperty MessageControlProperty =
        DependencyProperty.Register("MessageControl", typeof(UIElement), typeof(PageInfo));

    public UIElement MessageControl
    {
        get => (UIElement)GetValue(MessageControlProperty);
        set => SetValue(MessageControlProperty, value);
    }

    public PageInfo() => InitializeComponent();
}
