/*
 * Shell view model that owns the shared conversion model and the wizard's button state. On load it
 * creates the model, awaits the mapping model from the file system and then opens the drop page.
 * Every navigation passes the model and this instance to the wizard service, which is how pages
 * reach ParentViewModel and its Model. The shell's Open, Save and Try Again buttons forward to the
 * injected page view models or restart at file selection.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using DevExpress.Mvvm.POCO;
using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.UI.Desktop.Models;

namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

[GenerateViewModel(ImplementISupportServices = true, ImplementIDataErrorInfo = true)]
public partial class MainViewModel : IDataErrorInfo,
                                     ISupportServices
{
    private readonly DropFileViewModel _dropFileViewModel;
    private readonly SaveDataViewModel _saveDataViewModel;
    private readonly IFileSystem _fileSystem;

    /// <summary>
    /// Null until ViewLoaded finishes, so navigating before then would hand pages a null model.
    /// </summary>
    public ConversionModel Model { get; set; } = default!;

    [GenerateProperty] private Visibility _openDialogButtonVisibility;

    [GenerateProperty] private Visibility _saveDialogButtonVisibility;

    [GenerateProperty] private Visibility _tryAgainButtonVisibility = Visibility.Collapsed;

    [GenerateProperty] private string _nextButtonText;

    [GenerateProperty] private string _backButtonText;

    [GenerateProperty] private SolidColorBrush _nextButtonBackgroundColor = Invariants.Default.DefaultColor;
    [GenerateProperty] private SolidColorBrush _backButtonBackgroundColor = Invariants.Default.DefaultColor;

    public MainViewModel(DropFileViewModel dropFileViewModel, SaveDataViewModel saveDataViewModel, IFileSystem fileSystem)
    {
        _dropFileViewModel = dropFileViewModel;
        _saveDataViewModel = saveDataViewModel;
        _fileSystem = fileSystem;

        NextButtonText = "Next";
    }

    [GenerateCommand]
    public async void ViewLoaded()
    {
        // add mappingmodel
        ConversionModel conversionModel = new() { MappingModel = await _fileSystem.LoadMappingModel() };

        // Assigned only after the mapping model has loaded, so the first page always receives a
        // model with its mapping set.
        Model = conversionModel;

        NavigateTo("DropFilePage");
    }

    public void NavigateTo(string viewType)
    {
        this.GetRequiredService<IWizardService>().Navigate(viewType, Model, this);
    }

    [GenerateCommand]
    public void OpenInputFile()
    {
        _dropFileViewModel.OpenInputFile();
    }

    [GenerateCommand]
    public void SaveConvertedFile()
    {
        _saveDataViewModel.SaveConvertedFile();
    }

    [GenerateCommand]
    public void TryAgain()
    {
        NavigateTo("DropFilePage");
    }

    public void ShutdownApplication()
    {
        // Ends the WPF application; called by Finish on the final page and by Cancel on the
        // imported page.
        System.Windows.Application.Current.Shutdown();
    }
}
