/*
 * Converts a dictionary keyed by MappingElement to and from a JSON object. Each property name is
 * the key's own serialized JSON text, and each value is an array of elements. Keys and values go
 * through the same options, so the element converter registered alongside it handles both.
 */
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Drametix.GeoDin.Importer.Infrastructure.Serialization;

public class DictionaryMappingElementConverter : JsonConverter<Dictionary<MappingElement, HashSet<MappingElement>>>
{
    public override Dictionary<MappingElement, HashSet<MappingElement>> Read (ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var dictionary = new Dictionary<MappingElement, HashSet<MappingElement>> ();

        if (reader.TokenType is JsonTokenType.StartObject)
        {
            while (reader.Read ())
            {
                if (reader.TokenType is JsonTokenType.EndObject) return dictionary;
                if (reader.TokenType is JsonTokenType.PropertyName)
                {
                    // The property name holds JSON text, so it is parsed again as a
                    // MappingElement.
                    var key = JsonSerializer.Deserialize<MappingElement>(reader.GetString()!, options);
                    reader.Read ();
                    var elements = JsonSerializer.Deserialize<HashSet<MappingElement>>(ref reader, options);

                    // A repeated key overwrites the earlier entry.
                    dictionary[key!] = elements!;
                }
            }
        }
        // Reached when the input does not start with an object or ends before its closing brace.
        throw new JsonException ();
    }

    public override void Write (Utf8JsonWriter writer, Dictionary<MappingElement, HashSet<MappingElement>> value, JsonSerializerOptions options)
    {
        writer.WriteStartObject ();

        foreach (var element in value)
        {
            var key = JsonSerializer.Serialize (element.Key, options);
            writer.WritePropertyName (key);
            JsonSerializer.Serialize (writer, element.Value, options);
        }
        writer.WriteEndObject ();
    }
}
