/*
 * Last wizard page: it hides the file buttons, shows Finish and turns the parent's Back button
 * into a restart. Finish shuts the application down through the parent. Back returns to the drop
 * page, whose load resets the model for a new conversion.
 */
using System.ComponentModel;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

[GenerateViewModel]
public partial class FinalPageViewModel : WizardViewModel, ISupportWizardFinishCommand, ISupportWizardBackCommand
{
    public FinalPageViewModel()
    {
        ShowBack = true;
        ShowNext = false;
        AllowBack = true;
        AllowFinish = true;
    }

    public bool CanFinish => true;

    public bool CanGoBack => true;

    [GenerateCommand]
    public void ViewLoaded()
    {
        ShowOpenFileButton(false);
        ShowSaveFileButton(false);
        ShowFinish = true;
        ParentViewModel.BackButtonText = "Convert another database";
        // Builds the brush from a hex string, while the other pages use the shared Invariants
        // colours.
        ParentViewModel.BackButtonBackgroundColor = Invariants.Default.GreenButtonColor;
    }

    public void OnFinish(CancelEventArgs e)
    {
        ParentViewModel.ShutdownApplication();
    }

    public void OnGoBack(CancelEventArgs e)
    {
        NavigateTo("DropFilePage");
        NavigateTo("DropFilePage");
    }
}
