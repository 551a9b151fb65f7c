/*
 * Application-wide constants for the layout width, colour hex strings, status texts, file
 * extensions and the open dialog filter, plus shared static brushes built from the same colours.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.Invariants;

using System.Windows.Media;

public class Default
{
    public const int SIDE_BAR_WIDTH = 181;
    
    public const string BACKGROUND_COLOR_NORMAL = "#F0F0F0";
    public const string BACKGROUND_COLOR_ERROR = "#F6DEDF";
    public const string BACKGROUND_COLOR_GREEN_BUTTON = "#A1C057";
    public const string BACKGROUND_COLOR_GRAY_BUTTON = "#BCBCBC";
    public const string TEXT_COLOR_ERROR = "#F91C1C";
    public const string TEXT_COLOR_NORMAL = "#010305";
    public const string TEXT_COLOR_GREEN = "#06B025";
    public const string PROGRESS_BAR_COLOR = "#3E9BD5";
    
    /// <summary>
    /// ProcessDataViewModel shows the initializing and importing texts; its verifying and
    /// converting texts end in an ellipsis that these lack, so it writes those itself.
    /// </summary>
    public const string STATUS_INITIALIZING = "Initializing";
    public const string LOADING_STATUS_VERIFYING = "Verifying data schema";
    public const string LOADING_STATUS_IMPORTING = "Importing data";
    public const string CONVERTING_STATUS = "Converting data to GeoDinML";
    
    public const string GEODINML_EXTENSION = ".geodinml";
    public const string GINT_EXTENSION = ".gpj";
    public const string ACCESS_EXTENSION = ".accdb";
    public const string MDB_EXTENSION = ".mdb";
    
    public const string ASTM = "ASTM D2487";

    /// <summary>
    /// Both lines list the same three extensions, so a new format has to be added to each.
    /// </summary>
    public const string SUPPORTED_EXTENSIONS = ".mdb, .gpj, .accdb";
    public const string FILE_FILTER = "gINT DB Files (*.gpj)|*.gpj|SQL Files (.mdb)|*.mdb|Access DB Files (.accdb)|*.accdb";

    /// <summary>
    /// Each instance is shared by every user of the property.
    /// </summary>
    public static SolidColorBrush DefaultColor { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString(BACKGROUND_COLOR_GRAY_BUTTON));

    public static SolidColorBrush ErrorColor { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString(TEXT_COLOR_ERROR));

    public static SolidColorBrush GreenButtonColor { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString(BACKGROUND_COLOR_GREEN_BUTTON));

    public static SolidColorBrush GreenTextColor { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString(TEXT_COLOR_GREEN));
    
    public static SolidColorBrush ProgressBarColor { get; } = new SolidColorBrush((Color)ColorConverter.ConvertFromString(PROGRESS_BAR_COLOR));
}
