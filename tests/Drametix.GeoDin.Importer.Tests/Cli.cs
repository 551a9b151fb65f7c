/*
 * Gives tests the path of a file in the data folder under the test assembly's base directory, and
 * runs the command-line entry point in-process with its own working directory and console writers,
 * restoring both afterwards. These are process-wide, so the assembly attribute turns off parallel
 * test runs and runs cannot mix directories or output.
 */
using Drametix.GeoDin.Importer.UI.CLI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drametix.GeoDin.Importer.Tests;

/// <summary>
/// Runs the program as a user does, in a new empty working directory, and captures what it prints.
/// </summary>
internal static class Cli
{
    public static string Data(string fileName) => Path.Combine(AppContext.BaseDirectory, "data", fileName);

    public static (int ExitCode, string Output, string Directory) Run(params string[] args)
    {
        // Each run gets a fresh temporary directory, so a test can assert exactly which files that
        // run wrote; it is returned for that purpose and left in place.
        var directory = System.IO.Directory.CreateTempSubdirectory().FullName;
        // Saved before anything changes so the finally block can restore them even when Main
        // throws.
        var (previousDirectory, previousOut, previousError) = (Environment.CurrentDirectory, Console.Out, Console.Error);
        var output = new StringWriter();
        try
        {
            Environment.CurrentDirectory = directory;
            Console.SetOut(output);
            // Errors go to the same writer, so parser messages such as a missing required option
            // show up in Output.
            Console.SetError(output);
            var exitCode = Program.Main(args).GetAwaiter().GetResult();
            return (exitCode, output.ToString(), directory);
        }
        finally
        {
            Environment.CurrentDirectory = previousDirectory;
            Console.SetOut(previousOut);
            Console.SetError(previousError);
        }
    }
}
