/*
 * Runs the wizard's processing page: once the view loads, it verifies the gINT source schema,
 * reads the records and converts them to a GeoDinML database off the UI thread, then goes to the
 * save page or the error page. Progress goes to a shared ProgressViewModel in fixed bands: 2% at
 * start, 10% after verification, up to 85% as read objects arrive through the provider's
 * ObjectAdded event, and 100% when done. Results are kept on the shared Model for later pages.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

using Abstract;
using Application.Models;
using Application.Services;
using Domain.Services;
using Domain.ValueObjects;
using Models;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;

[GenerateViewModel]
public partial class ProcessDataViewModel : WizardViewModel
{
    #region Private fields
    private readonly IGINTModelProvider _gintModelProvider;
    private readonly IDataVerifier _verifier;
    private readonly ProgressViewModel _progressViewModel;
    private double _objectReadIncrement;
    private double _objectProcessIncrement;

    private const int INITIAL_PERCENTAGE = 2;
    private const int VERIFY_PERCENTAGE = 10;
    private const int LOAD_PERCENTAGE = 85;
    private const double AVERAGE_READ_TIME_PER_OBJECT = 0.004;
    private const double AVERAGE_PROCESS_TIME_PER_OBJECT = 0.0015;
    #endregion

    #region Constructor
    public ProcessDataViewModel( IGINTModelProvider gintModelProvider, IDataVerifier verifier, ProgressViewModel progressViewModel )
    {
        _gintModelProvider = gintModelProvider;
        _verifier = verifier;
        _progressViewModel = progressViewModel;

        // Each object the provider reports moves the bar by _objectReadIncrement, so
        // InitializeProgress must set it before reading starts.
        _gintModelProvider.ObjectAdded += OnObjectAdded;

        ShowCancel = false;
        ShowNext = false;
    }
    #endregion
    
    #region Commands
    [GenerateCommand]
    public async void ViewLoaded()
    {
        ShowOpenFileButton( false );
        ShowSaveFileButton( false );

        _progressViewModel.Reset();

        // Waits a second only when the current source file has no verification result yet, as with
        // a new or changed file.
        if ( CanLoadDataSource() )
        {
            await Task.Delay( 1000 );
        }

        await Task.Run( StartProcessDataAsync );
    }
    
    private void GoToError()
    {
        NavigateTo( "LoadDataErrorPage" );
    }

    private void GoForward()
    {
        NavigateTo( "SaveDataPage" );
    }
    #endregion

    #region Methods

    public async Task StartProcessDataAsync()
    {
        await ProcessDataAsync();
        // Completion is sent through the application dispatcher so that page navigation happens on
        // the UI thread.
        await Dispatcher.BeginInvoke(OnProcessDataCompleted);
    }

    private async Task ProcessDataAsync()
    {
        // Step 1. Verify the data schema.
        _progressViewModel.Status = Invariants.Default.STATUS_INITIALIZING;
        // This seeds the estimate in seconds, and each progress report scales it down: 5 at 0%
        // gives 4.9 at 2%, then 4.5 at 10%.
        _progressViewModel.RemainingTime = 5;
        ReportProgress( INITIAL_PERCENTAGE );

        _progressViewModel.Status = "Verifying data schema...";
        VerifySchema();
        ReportProgress( VERIFY_PERCENTAGE );

        // On schema errors, reading and conversion are skipped, and OnProcessDataCompleted sees
        // the same flag and goes to the error page.
        if ( Model.DataVerification.HasValidationErrors )
        {
            _progressViewModel.Status = "Error...";
            await Task.Delay( TimeSpan.FromSeconds( 0.5 ) );
            return;
        }
        
        // Step 2. Initialize the progress for importing and converting data.
        InitializeProgress();

        // Step 3. Read the data.
        _progressViewModel.Status = Invariants.Default.LOADING_STATUS_IMPORTING;
        await ReadDataAsync();

        // A failed read leaves no data source, and OnProcessDataCompleted goes to the error page.
        if ( Model.DataSource is null )
            return;
        
        // Step 4. Convert the data.
        _progressViewModel.Status = "Converting data to GeoDinML...";
        await ConvertDataAsync();
        
        _progressViewModel.Status = "Done!";
        ReportProgress( 100 );

        await Task.Delay( TimeSpan.FromSeconds( 0.5 ) );
    }

    private void OnProcessDataCompleted()
    {
        if ( Model.DataVerification.HasValidationErrors || Model.DataSource is null )
        {
            GoToError();
            return;
        }

        GoForward();
    }

    private void ReportProgress(int progressPercentage)
    {
        _progressViewModel.UpdateProgress( progressPercentage );
    }
    
    private void OnObjectAdded( object? sender, Dictionary<string, object> e )
    {
        _progressViewModel.IncrementProgress( _objectReadIncrement );
    }

    private void InitializeProgress()
    {
        var nRows = Model.DataVerification.TotalNumberOfRows;

        // With 1000 rows, each read object adds 75/1000 = 0.075 points, the process increment is
        // 15/1000 = 0.015, and the estimate is 4 + 1.5 = 5.5 seconds.
        _objectReadIncrement = ( LOAD_PERCENTAGE - VERIFY_PERCENTAGE ) / (double)nRows;
        _objectProcessIncrement = ( 100 - LOAD_PERCENTAGE ) / (double)nRows;

        _progressViewModel.RemainingTime = nRows * AVERAGE_READ_TIME_PER_OBJECT + nRows * AVERAGE_PROCESS_TIME_PER_OBJECT;
    }

    private bool CanLoadDataSource()
    {
        // True when nothing has been verified yet or the verified path differs from the current
        // source's full path.
        return Model.DataVerification == null || Model.VerifiedFileName != Model.SourceFileName.GetFullName();
    }

    private void VerifySchema()
    {
        // The path is recorded first so that CanLoadDataSource can later tell whether this file
        // was already checked.
        Model.VerifiedFileName =  Model.SourceFileName.GetFullName();
        Model.DataVerification = _verifier
            .WithDatabaseFile( new FileInfo(Model.VerifiedFileName ))
            .WithMappingModel( Model.MappingModel )
            .Verify();
    }

    private async Task ReadDataAsync()
    {
        var gintDataSource = new GINTDataSourceProviderArguments( Model.SourceFileName.GetFullName(), Model.MappingModel );
        var dataSource = await _gintModelProvider.GetDataSourceAsync( gintDataSource );
        // On a failed result the model's DataSource is cleared, so no earlier file's data is
        // converted.
        Model.DataSource = dataSource.IsSuccess ? dataSource.Value : null;
    }
    
    private Task ConvertDataAsync()
    {
        // Conversion runs synchronously in two passes: first records to domain entities through
        // the mapping model, then those entities to a GeoDinML database with fixed header values
        // and gINT units.
        var domainEntities = 
            new Application.Mappings.DomainModelBuilder{ Map = Model.MappingModel }
            .From( Model.DataSource )
            .Build();

        var geoDinMLDatabase = 
            new Application.Mappings.GeoDinMLBuilder
            {
                DatabaseVersion = "1.0",
                ClassVersion = "1.0",
                DescriptionTypeMacro = "ASTMENGLISH",
                SerializationFormat = "XML",
                LocationType = "G1BORLOG",
                LocationTypeVersion = "9.6.0",
                Map = Model.MappingModel,
                UnitOfMeasurement = UnitOfMeasurement.GINT
            }
            .With( domainEntities )
            .Build();

        // SaveDataViewModel writes this result to disk when the user saves.
        Model.ConversionResult = geoDinMLDatabase;

        return Task.CompletedTask;
    }
    #endregion
}
