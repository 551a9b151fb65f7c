/*
 * Shows the validation result for a rejected database: the source file name and, for each table, a
 * map of field names to flags. Sample data in design mode lets the view be laid out in the
 * designer without a loaded model. At run time both values come from the shared conversion model
 * when the view loads, and the parent's Try Again button is shown so the user can restart at file
 * selection.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using DevExpress.Mvvm.POCO;
using Drametix.GeoDin.Importer.UI.Desktop.ViewModels.Abstract;

namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

[GenerateViewModel]
public partial class LoadDataErrorViewModel : WizardViewModel
{
    /// <summary>
    /// Outer keys are table names and inner keys are field names, each mapped to a flag, as the
    /// design sample shows.
    /// </summary>
    [GenerateProperty] private Dictionary<string, Dictionary<string, bool>>? _validationErrors;

    [GenerateProperty] private string? _sourceFileName;

    public LoadDataErrorViewModel()
    {
        ShowNext = false;
        ShowCancel = false;

        if (this.IsInDesignMode())
        {
            SourceFileName = "Some_Example_file.mdb";

            ValidationErrors = new Dictionary<string, Dictionary<string, bool>>()
            {
                ["PROJECT"] = new()
                {
                    ["Name"] = true,
                    ["Manager"] = true,
                    ["City"] = false,
                    ["Country"] = false,
                    ["Location"] = false,
                    ["Number"] = true,
                    ["Input_Units"] = false
                },
                ["LITHOLOGY"] = new()
                {
                    ["PointID"] = false,
                    ["Material_Description"] = false,
                    ["Material_Graphic"] = false,
                    ["Depth"] = false,
                    ["Layer_Bottom"] = false,
                    ["Comment"] = false,
                    ["Line_Type"] = false,
                    ["Additional_Descriptions"] = false
                },
                ["POINT"] = new()
                {
                    ["PointID"] = false,
                    ["Shortname"] = false,
                    ["North"] = true,
                    ["East"] = true,
                    ["Coordsys"] = false,
                    ["Elevation"] = false
                },
                ["SAMPLING"] = new()
                {
                    ["Sample_Number"] = true,
                    ["Depth"] = true,
                    ["Length"] = true
                }
            };
        }
    }

    [GenerateCommand]
    public async void ViewLoaded()
    {
        ShowOpenFileButton(false);
        ShowSaveFileButton(false);
        ShowTryAgainButton(true);

        SourceFileName = Model.SourceFileName.Name;

        // Taken directly from the model's verification result, so the view lists the same entries
        // the check produced.
        ValidationErrors = Model.DataVerification.ValidationErrors;
    }
    
}
