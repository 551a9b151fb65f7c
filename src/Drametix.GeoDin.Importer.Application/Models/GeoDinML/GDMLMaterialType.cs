/*
 * The three material type codes with their display names. GetAll lists them, GetByCode finds one
 * by exact code, and ToString shows only the name.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML;

public record struct GDMLMaterialType(string Code, string Name)
{
    public static readonly GDMLMaterialType PrincipalSoilType = new("ASTMPSTY", "Principal Soil Type");
    public static readonly GDMLMaterialType SecondarySoilType = new("ASTMSSTY", "Secundary Soil Type");
    public static readonly GDMLMaterialType PrincipalRockType = new("ASTMPRTY", "Principal Rock Type");

    public static IEnumerable<GDMLMaterialType> GetAll()
    {
        yield return PrincipalSoilType;
        yield return SecondarySoilType;
        yield return PrincipalRockType;
    }

    public static GDMLMaterialType GetByCode(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            throw new ArgumentException("Invalid code.", nameof(code));
        }

        // Single throws InvalidOperationException when no type has this code. A blank code fails
        // earlier with the ArgumentException above.
        return GetAll().Single(x => x.Code == code);
    }

    public override string ToString()
        => Name;
}
