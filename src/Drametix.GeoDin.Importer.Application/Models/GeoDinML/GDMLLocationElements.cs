/*
 * Element names of the per-location data sections, kept as constants so sections can be matched by
 * name. Each value is the same text as its identifier, so the identifier can be read as the exact
 * element name.
 */
namespace Drametix.GeoDin.Importer.Application.Models.GeoDinML
{
    public class GDMLLocationElements
    {
        public const string G1GENINF = "G1GENINF";
        public const string G1SAMPLE = "G1SAMPLE";
        public const string G1SNDDAT = "G1SNDDAT";
        public const string G1SNDREG = "G1SNDREG";
        public const string G1WATLEV = "G1WATLEV";
        public const string G1DISCSP = "G1DISCSP";
        public const string G1GROUND = "G1GROUND";
        public const string G1WDFILT = "G1WDFILT";
        public const string G1WDCAS = "G1WDCAS";
        public const string G1WDSPEC = "G1WDSPEC";
        public const string G1WDBKFL = "G1WDBKFL";
        public const string G1WDHOLE = "G1WDHOLE";
        public const string G1WATER = "G1WATER";
        public const string G1HVANE = "G1HVANE";
        public const string G1SPRING = "G1SPRING";
    }
}
