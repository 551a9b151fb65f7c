/*
 * Lets the user pick a source database, either by dialog or by drag and drop. The choice is stored
 * on the shared conversion model and its extension is checked. The view model listens to its own
 * PropertyChanged: a false HasCorrectInputFileExtension shows error colours and hides Next, and a
 * true one moves straight to the processing page. RaiseFileExtensionChanged makes sure this
 * handler also runs when the flag keeps its value.
 */
using System.ComponentModel;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using DevExpress.Mvvm.UI;
using Drametix.GeoDin.Importer.UI.Desktop.Models;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

[GenerateViewModel]
public partial class DropFileViewModel : WizardViewModel, ISupportWizardNextCommand, Abstract.IFilesDropped
{
    protected IOpenFileDialogService OpenFileDialogService
    {
        get { return GetService<IOpenFileDialogService>() ?? throw new InvalidOperationException(); }
    }

    private void DropFileViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(HasCorrectInputFileExtension))
        {
            return;
        }

        if (!HasCorrectInputFileExtension)
        {
            OpenFileBackgroundColor = Invariants.Default.BACKGROUND_COLOR_ERROR;
            OpenFileForegroundColor = Invariants.Default.TEXT_COLOR_ERROR;
            ShowNext = false;
        }
        else
        {
            OpenFileBackgroundColor = Invariants.Default.BACKGROUND_COLOR_NORMAL;
            OpenFileForegroundColor = Invariants.Default.TEXT_COLOR_NORMAL;
            // A valid file moves on here without any Next click, so ShowNext is only ever set to
            // false in this class.
            NavigateTo("ProcessDataPage");
        }
    }

    [GenerateProperty] private string _title = "Select a gINT database input file";

    [GenerateProperty] private string _openFileBackgroundColor = Invariants.Default.BACKGROUND_COLOR_NORMAL;

    [GenerateProperty] private string _openFileForegroundColor = Invariants.Default.TEXT_COLOR_NORMAL;

    [GenerateProperty] private string _openFileText = "Must be .mdb, .gpj or .accdb format.";

    private readonly string[] _inputFileExtensions = [Invariants.Default.GINT_EXTENSION, Invariants.Default.ACCESS_EXTENSION, Invariants.Default.MDB_EXTENSION];

    /// <summary>
    /// FilterIndex is one-based, so 1 preselects the first filter entry, the .gpj files.
    /// </summary>
    private readonly int _filterIndex = 1;

    [GenerateProperty] private IFileInfo? _inputFileName;

    [GenerateProperty] private IFileInfo? _outputFileName;
    [GenerateProperty] private bool _hasCorrectInputFileExtension;
    private bool _dialogResult;

    public DropFileViewModel()
    {
        PropertyChanged += DropFileViewModel_PropertyChanged;

        ShowCancel = false;
        ShowNext = false;
        AllowFileDrop = true;
    }

    [GenerateCommand]
    public void ViewLoaded()
    {
        // Clears any earlier conversion, so coming back to this page starts a fresh one.
        Model.Reset();
        ShowOpenFileButton(true);
        ShowSaveFileButton(false);
        ShowTryAgainButton(false);
        ShowNext = false;
        ParentViewModel.NextButtonText = "Next";
        ParentViewModel.NextButtonBackgroundColor = Invariants.Default.DefaultColor;
        ParentViewModel.BackButtonBackgroundColor = Invariants.Default.DefaultColor;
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

    public void OnFilesDropped(string[] files)
    {
        // Only the first dropped path is used, and an empty drop changes nothing.
        var fileName = files.FirstOrDefault();

        if (fileName is null)
        {
            return;
        }

        InputFileName = new FileInfoWrapper(new FileInfo(fileName));

        Model.SourceFileName = InputFileName;

        // Takes the text after the last dot: C:\data\site.GPJ gives GPJ, which matches ".gpj" in
        // any letter case, while site.db gives db, which matches no entry. A name with no dot,
        // such as borehole, gives the whole name, and no entry matches that.
        var extension = InputFileName.GetFullName().Split('.').Last();

        bool hasCorrectInputFileExtension = !string.IsNullOrWhiteSpace(extension)
                                            && _inputFileExtensions.Any(x => x.Equals($".{extension}", StringComparison.OrdinalIgnoreCase));

        var prevState = HasCorrectInputFileExtension;
        HasCorrectInputFileExtension = hasCorrectInputFileExtension;

        RaiseFileExtensionChanged(hasCorrectInputFileExtension, prevState);
    }

    public void OpenInputFile()
    {
        OpenFileDialogService.Filter = Invariants.Default.FILE_FILTER;
        OpenFileDialogService.FilterIndex = _filterIndex;

        _dialogResult = OpenFileDialogService.ShowDialog();

        if (!_dialogResult)
        {
            return;
        }

        InputFileName = OpenFileDialogService.Files.First();

        Model.SourceFileName = InputFileName;

        var prevState = HasCorrectInputFileExtension;
        // Relies on the dialog filter to offer only accepted types, so the extension is not
        // checked on this path.
        HasCorrectInputFileExtension = true;

        RaiseFileExtensionChanged(HasCorrectInputFileExtension, prevState);
    }

    private void RaiseFileExtensionChanged(bool currentState, bool prevState)
    {
        // The generated setter raises PropertyChanged only when the value changes. A second valid
        // file after a first leaves the flag unchanged, so it is raised here by hand and the
        // handler still navigates or shows the error.
        if (currentState == prevState)
        {
            RaisePropertyChanged(nameof(HasCorrectInputFileExtension));
        }
    }
}
