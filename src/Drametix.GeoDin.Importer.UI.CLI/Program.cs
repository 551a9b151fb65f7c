/*
 * Parses command-line arguments into one of three subcommands and runs a matching application
 * command for each: converting a gINT database to GeoDinML, dumping a database to JSON, or writing
 * a sample mapping file. Main builds one service provider and captures it in every handler lambda,
 * so all commands resolve their handlers from the same container. Each helper resolves a handler
 * delegate via CreateCommand, awaits it with a command record, and prints either the success text
 * or the Result error to the console.
 */
using System.CommandLine;
using System.CommandLine.NamingConventionBinder;
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application;
using Drametix.GeoDin.Importer.Application.Features.Commands.ConvertGINTtoGDML;
using Drametix.GeoDin.Importer.Application.Features.Commands.ExtractGINT;
using Drametix.GeoDin.Importer.Application.Features.Commands.ExtractMapping;
using Drametix.GeoDin.Importer.Application.Mappings;
using Drametix.GeoDin.Importer.Infrastructure;
using Drametix.GeoDin.Importer.Infrastructure.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Drametix.GeoDin.Importer.UI.CLI;

internal class Program
{
	public static async Task<int> Main(string[] args)
	{
		// Built before any command is defined because the handler lambdas below capture this
		// provider.
		var serviceProvider = ConfigureServices();

		var rootCommand = new RootCommand("")
		{
			Name = "convert-to-geodinml",
			Description = "CLI Data Converter Tool for GeoDin(ML)"
		};
		var dumpCommand = new Command("dump", "A command to dump the MS-Access data to a generic JSON format")
		{
			new Option<string>("--input", "The input file name")
			{
				IsRequired = true
			},

			new Option<string>("--output", "The output file name")
			{
				IsRequired = false
			},
		};
		// NamingConventionBinder matches option names to lambda parameter names, so "--input"
		// binds to input and "--output" to output; an omitted optional option arrives as null.
		dumpCommand.Handler = CommandHandler.Create<string, string>(async (input, output) =>
		{
			await ExportGINTToJson(serviceProvider, input, output);
		});
		
		var extractCommand = new Command("extract", "A command to extract an initial mapping file, based on a sample gINT database schema")
		{
			new Option<string>("--output", "The output file name")
			{
				IsRequired = false
			},
		};

		// The first parameter is named "_", which matches no option on this command, so it always
		// receives its default and only output is used.
		extractCommand.Handler = CommandHandler.Create<string, string>(async (_, output) =>
		{
			await ExportMappingToJson(serviceProvider, output);
		});

		var convertToGDMLCommand = new Command("convert")
		{
			new Option<string>("--input", "The input file name.")
			{
				IsRequired = true
			},

			new Option<string>("--output", "The output file name. Use this of you want to a custom output file name. By default it uses the name of the input file.")
			{
				IsRequired = false
			},

			new Option<string>("--map", "Allows you to provide a custom data (schema) mapping file. By default the conversion uses a general mapping, based upon a sample gINT database.")
			{
				IsRequired = false
			},
			
			new Option<string>("--force-conversion", "Forces the importer to convert all the values for the well known fields from Imperial to Metric")
			{
				IsRequired = false
			},
			
			new Option<string>("--set-logging-mode", "Sets the logging mode the tool uses for all the actions and decisions it takes and writes errors if they happen. There are a few supported modes: none, info, verbose")
			{
				IsRequired = false
			},
		};
		convertToGDMLCommand.Description = "Converts a gINT database file to a GeoDinML format file";
		
		// Only input, output and map are bound here; the parameter names must match the option
		// names for the binding to work.
		convertToGDMLCommand.Handler = CommandHandler.Create<string, string, string>(async (input, output, map) =>
		{
			await ConvertGINTToGDML(serviceProvider, input, output, map);
		});

		rootCommand.Add(convertToGDMLCommand);
		rootCommand.Add(dumpCommand);
		rootCommand.Add(extractCommand);

		// The handlers return no value, so a failed Result is reported only as console text, not
		// through this exit code.
		return await rootCommand.InvokeAsync(args);
	}

	/// <summary>
	/// Registers an empty configuration root (no sources are added) as a singleton, then the
	/// application and infrastructure registrations, before building the container.
	/// </summary>
	private static IServiceProvider ConfigureServices()
	{
		var serviceCollection = new ServiceCollection();
		var configurationBuilder = new ConfigurationBuilder();
		var configurationRoot = configurationBuilder.Build();

		serviceCollection.AddSingleton<IConfigurationRoot>(configurationRoot);

		serviceCollection.AddApplicationServices();
		serviceCollection.AddInfrastructureServices();

		return serviceCollection.BuildServiceProvider();
	}

	private static async Task ExportGINTToJson(IServiceProvider serviceProvider, string input, string output)
	{
		var handler = serviceProvider.CreateCommand<ExtractGINTCommand, FileInfo>();
		// Always uses the default mapping; output is passed through as given and may be null when
		// "--output" is omitted.
		var result = await handler(new ExtractGINTCommand(input, output, GINTDataMappingModel.Default), CancellationToken.None);

		if (!result.IsSuccess)
		{
			Console.WriteLine(result.Error);
		}
		else
		{
			Console.WriteLine();
		}
	}
	
	private static async Task ExportMappingToJson(IServiceProvider serviceProvider, string output = null)
	{
		var handler = serviceProvider.CreateCommand<ExtractGINTMappingCommand, FileInfo>();
		// Falls back to "mapping.json" in the current directory when no output name was given.
		var result = await handler(new ExtractGINTMappingCommand(output ?? "mapping.json", GINTDataMappingModel.Default), CancellationToken.None);
		
		Console.WriteLine(result.IsSuccess ? $"Done! A sample mapping was written to file: {result.Value.FullName}" : result.Error);
	}

	private static async Task ConvertGINTToGDML(IServiceProvider serviceProvider, string input, string output = null, string? mappingFile = null)
	{
		var handler = serviceProvider.CreateCommand<ConvertGINTToGDMLCommand, FileInfo>();
		// A missing output becomes an empty string rather than null, while a missing mapping file
		// stays null; the last argument is the default value of its type.
		var result = await handler(new ConvertGINTToGDMLCommand(input, output ?? string.Empty, mappingFile, default), CancellationToken.None);

		if (result.IsSuccess)
		{
			Console.WriteLine("Done! The converted output is written to file:");
			// GetFullPath turns a relative result path into an absolute one for display.
			Console.WriteLine("{0}", Path.GetFullPath(result.Value.FullName));
			return;
		}
		
		ShowErrorMessage(result);
	}
	
	private static void ShowErrorMessage(Result<FileInfo> result)
	{
		// The current color is saved so it can be restored after the red error text and later
		// console output keeps its usual color.
		var foregroundColor = Console.ForegroundColor;

		Console.ForegroundColor = ConsoleColor.Red;
		Console.WriteLine(result.Error);

		Console.ForegroundColor = foregroundColor;
	}
}
