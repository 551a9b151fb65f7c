/*
 * Wraps a DevExpress ProgressBarEdit and exposes its range, value, height and fill brush as
 * dependency properties of this control. The markup binds to them by element name, so setting
 * MinValue, MaxValue, Value, Thickness or ProgressBrush here updates the inner bar.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Drametix.GeoDin.Importer.UI.Desktop.Views.Controls;

/// <summary>
/// Interaction logic for ProgressBar.xaml
/// </summary>
public partial class ProgressBar : UserControl
{
    public ProgressBar() => InitializeComponent();

    #region DependencyProperty

    /// <summary>
    /// Together with MaxValue, the defaults give a range of 0 to 100, so a Value of 25 fills a
    /// quarter of the bar.
    /// </summary>
    public static readonly DependencyProperty MinValueProperty =
       DependencyProperty.Register("MinValue", typeof(double), typeof(ProgressBar), new PropertyMetadata(0.0));

    public double MinValue
    {
        get => (double)GetValue(MinValueProperty);
        set => SetValue(MinValueProperty, value);
    }

    public static readonly DependencyProperty MaxValueProperty =
        DependencyProperty.Register("MaxValue", typeof(double), typeof(ProgressBar), new PropertyMetadata(100.0));

    public double MaxValue
    {
        get => (double)GetValue(MaxValueProperty);
        set => SetValue(MaxValueProperty, value);
    }

    /// <summary>
    /// The host writes this as work progresses; the inner bar redraws through its binding, with no
    /// code here.
    /// </summary>
    public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register("Value", typeof(double), typeof(ProgressBar), new PropertyMetadata(0.0));

    public double Value
    {
        get => (double)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    /// <summary>
    /// Bound to the inner bar's Height, so this sets the bar height in device-independent units;
    /// defaults to 15.
    /// </summary>
    public static readonly DependencyProperty ThicknessProperty =
        DependencyProperty.Register("Thickness", typeof(int), typeof(ProgressBar), new PropertyMetadata(15));

    public int Thickness
    {
        get => (int)GetValue(ThicknessProperty);
        set => SetValue(ThicknessProperty, value);
    }

    /// <summary>
    /// Bound to the inner bar's Foreground; the default is the shared, frozen DeepSkyBlue brush
    /// from Brushes.
    /// </summary>
    public static readonly DependencyProperty ProgressBrushProperty =
        DependencyProperty.Register("ProgressBrush", typeof(Brush), typeof(ProgressBar), new PropertyMetadata(Brushes.DeepSkyBlue));

    public Brush ProgressBrush
    {
        get => (Brush)GetValue(ProgressBrushProperty);
        set => SetValue(ProgressBrushProperty, value);
    }

    public static readonly DependencyProperty TextBrushProperty =
        DependencyProperty.Register("TextBrush", typeof(Brush), typeof(ProgressBar), new PropertyMetadata(Brushes.DeepSkyBlue));

    public Brush TextBrush
    {
        get => (Brush)GetValue(TextBrushProperty);
        set => SetValue(TextBrushProperty, value);
    }

    public static readonly DependencyProperty ProgressThicknessProperty =
        DependencyProperty.Register("ProgressThickness", typeof(int), typeof(ProgressBar), new PropertyMetadata(15));

    public int ProgressThickness
    {
        get => (int)GetValue(ProgressThicknessProperty);
        set => SetValue(ProgressThicknessProperty, value);
    }

    #endregion
}
