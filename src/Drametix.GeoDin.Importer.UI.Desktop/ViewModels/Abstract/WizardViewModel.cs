/*
 * Base class for the wizard pages. It gives each page typed access to its parent MainViewModel and
 * to the shared ConversionModel passed as the navigation parameter. It also provides bindable
 * flags for the Next, Back, Cancel and Finish buttons, and helpers that navigate and toggle the
 * parent's file buttons. Cancelling asks for confirmation before the page's Cancel override runs.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

using System.ComponentModel;
using System.Windows.Threading;
using System.Windows;
using Models;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;

public abstract class WizardViewModel : ViewModelBase
{
    private const string CancelMessage = "Are you sure you want to cancel? Your progress will be lost";
    private const string CancelTitle = "GeoDin® gINT Converter";

    /// <summary>
    /// Background work, such as that in ProcessDataViewModel, uses this to get back onto the UI
    /// thread.
    /// </summary>
    public Dispatcher Dispatcher => Application.Current.Dispatcher;

    public bool CanCancel => GetCanCancel();

    public void OnCancel( CancelEventArgs e )
    {
        // Confirm that you want to cancel.
        var messageBoxService = this.GetService<IMessageBoxService>();
        var canCancelMessageResult = messageBoxService.ShowMessage( CancelMessage,
            CancelTitle,
            MessageButton.YesNoCancel,
            MessageIcon.Question );
        // Marking the event cancelled stops the caller's default handling, so No and Cancel leave
        // the wizard untouched, and on Yes the page's Cancel override decides what happens; the
        // base version does nothing.
        e.Cancel = true;
        if ( canCancelMessageResult != MessageResult.Yes )
            return;

        Cancel();
    }

    protected virtual void Cancel()
    {
    }

    protected bool GetCanCancel()
    {
        return true;
    }

    public MainViewModel ParentViewModel
    {
        // A parent that is not a MainViewModel makes this cast throw.
        get => (MainViewModel)((ISupportParentViewModel)this).ParentViewModel;
        set => ((ISupportParentViewModel)this).ParentViewModel = value;
    }

    public ConversionModel Model
    {
        // NavigateTo passes this same instance on, so every page works on one ConversionModel.
        get => (ConversionModel)((ISupportParameter)this).Parameter;
        set => ((ISupportParameter)this).Parameter = value;
    }

    public bool AllowNext
    {
        // Values live in ViewModelBase's property store, which raises change notifications for the
        // bound buttons.
        get => GetProperty( () => AllowNext );
        set => SetProperty( () => AllowNext, value );
    }

    public bool AllowBack
    {
        get => GetProperty( () => AllowBack );
        set => SetProperty( () => AllowBack, value );
    }

    public bool AllowCancel
    {
        get => GetProperty( () => AllowCancel );
        set => SetProperty( () => AllowCancel, value );
    }

    public bool AllowFinish
    {
        get => GetProperty( () => AllowFinish );
        set => SetProperty( () => AllowFinish, value );
    }
    
    public bool AllowFileDrop
    {
        get => GetProperty( () => AllowFileDrop );
        set => SetProperty( () => AllowFileDrop, value );
    }

    public bool ShowNext
    {
        get => GetProperty( () => ShowNext );
        set => SetProperty( () => ShowNext, value );
    }
    
    public bool ShowBack
    {
        get => GetProperty( () => ShowBack );
        set => SetProperty( () => ShowBack, value );
    }
    
    public bool ShowFinish
    {
        get => GetProperty( () => ShowFinish );
        set => SetProperty( () => ShowFinish, value );
    }
    
    public bool ShowCancel
    {
        get => GetProperty( () => ShowCancel );
        set => SetProperty( () => ShowCancel, value );
    }

    public void NavigateTo(string viewName)
    {
        this.GetRequiredService<IWizardService>().Navigate( viewName, Model, ParentViewModel );
    }

    public void ShowOpenFileButton(bool value)
    {
        ParentViewModel.OpenDialogButtonVisibility = GetVisibilityFromValue( value );
    }

    public void ShowSaveFileButton(bool value)
    {
        ParentViewModel.SaveDialogButtonVisibility = GetVisibilityFromValue( value );
    }

    public void ShowTryAgainButton(bool value)
    {
        ParentViewModel.TryAgainButtonVisibility = GetVisibilityFromValue( value );
    }

    private static Visibility GetVisibilityFromValue(bool value)
    {
        // Collapsed rather than Hidden, so a hidden button takes no layout space.
        return value ? Visibility.Visible : Visibility.Collapsed;
    }
}
