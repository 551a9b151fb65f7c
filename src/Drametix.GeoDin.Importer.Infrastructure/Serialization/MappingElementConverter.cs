/*
 * Reads and writes a MappingElement as a JSON object with Default and Alias string properties,
 * matched by exact, case-sensitive name.
 */
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Drametix.GeoDin.Importer.Infrastructure.Serialization;

public class MappingElementConverter : JsonConverter<MappingElement>
{

    public override MappingElement Read (ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.StartObject)
            throw new JsonException ();

        // Properties absent from the JSON stay null in the constructed element.
        string? @default = null, alias = null;

        while (reader.Read ())
        {
            if (reader.TokenType is JsonTokenType.EndObject) return new MappingElement (@default, alias);

            if (reader.TokenType is JsonTokenType.PropertyName)
            {
                var propertyName = reader.GetString ();
                // Moves to the value token so the switch reads the value rather than the name;
                // other property names are passed over without being stored.
                reader.Read ();

                switch (propertyName)
                {
                    case nameof (MappingElement.Default):
                        {
                            @default = reader.GetString ();
                            break;
                        }

                    case nameof (MappingElement.Alias):
                        {
                            alias = reader.GetString ();
                            break;
                        }
                }
            }
        }
        // Thrown when the stream ends before the object closes.
        throw new JsonException ();
    }

    public override void Write (Utf8JsonWriter writer, MappingElement value, JsonSerializerOptions options)
    {
        writer.WriteStartObject ();

        // Both properties are always written, and a null value appears as JSON null.
        writer.WriteString (nameof (MappingElement.Default), value.Default);
        writer.WriteString (nameof (MappingElement.Alias), value.Alias);

        writer.WriteEndObject ();
    }
}
