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
        Percentage = percentage;
        // The new estimate scales the previous one rather than a start value: 10 at 50% gives 5,
        // then 75% gives round(5 × 0.25) = 1.
        RemainingTime = Math.Round( _remainingTime * ( 100 - percentage ) / 100, 0 );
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
