/*
 * Holds the starting provider and data source used by ConnectionStringBuilder.
 */
namespace Drametix.GeoDin.Importer.Infrastructure.Invariants;

public class Defaults
{
    public const string DB_PROVIDER = "Microsoft.ACE.OLEDB.12.0";
    public const string DB_TEST_FILE = @"..\..\..\..\..\..\data\04_7217_0066_wi18b.mdb";
}
