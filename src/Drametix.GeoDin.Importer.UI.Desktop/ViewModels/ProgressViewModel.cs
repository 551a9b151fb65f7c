/*
 * Holds the status text, percentage and remaining-time estimate shown by the progress view, and
 * the DevExpress generator turns the annotated fields into notifying properties.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

using System.ComponentModel;
using DevExpress.Mvvm.CodeGenerators;

[GenerateViewModel]
public partial class ProgressViewModel : INotifyPropertyChanged
{
    [GenerateProperty]
    private string _title;
    
    [GenerateProperty]
    private string? _status;

    [GenerateProperty]
    private double _percentage;

    [GenerateProperty]
    private double _remainingTime;
    
    public void UpdateProgress(double percentage)
    {
        // The estimate shrinks with the share of the work still left since the last report: 10 at
        // 0% gives 5 at 50%, then 2.5 at 75%; the view shows it rounded.
        RemainingTime = _remainingTime * ( 100 - percentage ) / ( 100 - _percentage );
        Percentage = percentage;
    }
    
    public void IncrementProgress(double incrementPercentage)
    {
        UpdateProgress( _percentage + incrementPercentage );
    }
    
    public void Reset()
    {
        Status = null;
        RemainingTime = 0;
        Percentage = 0;
    }
}
