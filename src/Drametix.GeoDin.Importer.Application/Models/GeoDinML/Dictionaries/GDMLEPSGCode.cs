namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML.Dictionaries;

/// <summary>
/// Represents an EPSG code and its associated name.
/// </summary>
/// <param name="Code">Represents the EPSG code.</param>
/// <param name="Name">Represents the name associated with the EPSG code.</param>
public partial record struct GDMLEPSGCode(string Code, string Name) : System.IEquatable<GDMLEPSGCode>
{
    /// <summary>
    /// Gets or sets the code associated with the EPSG code.
    /// </summary>
    public string Code { readonly get; set; } = Code;

    /// <summary>
    /// Gets or sets the name associated with the EPSG code.
    /// </summary>
    public string Name { readonly get; set; } = Name;
}
