/*
 * Confirmation page shown once a file is accepted, displaying the source file's name. It offers
 * Continue to the conversion page, Back to file selection, or Cancel. Cancel closes the whole
 * application, not just the wizard.
 */
using System.ComponentModel;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

[GenerateViewModel]
public partial class ImportedViewModel : WizardViewModel,
                                         ISupportWizardNextCommand,
                                         ISupportWizardBackCommand,
                                         ISupportWizardCancelCommand
{
    public ImportedViewModel()
    {
        ShowNext = true;
        ShowBack = true;
        ShowCancel = true;
        AllowBack = true;
        AllowCancel = true;
    }

    protected override void Cancel()
    {
        ParentViewModel.ShutdownApplication();
    }

    public bool CanGoBack => true;

    public void OnGoBack(CancelEventArgs e)
    {
        GoBack();
    }

    private void GoBack()
    {
        NavigateTo("DropFilePage");
        NavigateTo("DropFilePage");
    }

    public bool CanGoForward => true;

    public void OnGoForward(CancelEventArgs e)
    {
        GoForward();
    }

    private void GoForward()
    {
        NavigateTo("ProcessDataPage");
    }

    [GenerateCommand]
    public void ViewLoaded()
    {
        ShowOpenFileButton(false);
        ShowSaveFileButton(false);
        // The Next and Back labels belong to the parent window, so each page rewrites them on
        // load. Otherwise they would keep the text set by the previous page.
        ParentViewModel.NextButtonText = "Continue";
        ParentViewModel.NextButtonBackgroundColor = Invariants.Default.GreenButtonColor;
        ParentViewModel.BackButtonText = "Back";

        HasError = false;
        // Read from the parent's model; the null-conditional access leaves the name null instead
        // of throwing when no source file is set.
        DatabaseFileName = ParentViewModel.Model.SourceFileName?.Name;
    }

    [GenerateProperty] private bool _hasError;

    [GenerateProperty] private string? _databaseFileName;
}
