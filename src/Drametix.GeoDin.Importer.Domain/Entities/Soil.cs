/*
 * A soil type identified by code and name. Equality and the hash use only those two, so
 * description and remarks never affect how soils, or the layers that contain them, are matched.
 * Create turns a null code or name into an empty string.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Soil : IEquatable<Soil>
{
    public required string Code { get; init; }
    public required string Name { get; init; }

    /// <summary>
    /// Mutable and outside equality, so changing these never moves a soil or a layer within a hash
    /// set.
    /// </summary>
    public string? Description { get; set; }
    public string? Remarks { get; set; }

    public bool Equals(Soil? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return Code == other.Code &&
               Name == other.Name;
    }

    public static bool operator ==(Soil? left, Soil? right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(Soil? left, Soil? right)
    {
        return !Equals(left, right);
    }

    public override string ToString()
    {
        // Remarks are left out.
        return $"{nameof(Code)}: {Code}, {nameof(Name)}: {Name}, {nameof(Description)}: {Description}";
    }

    public static Soil CreateEmpty() => new()
    {
        Name = string.Empty,
        Code = string.Empty
    };


    /// <summary>
    /// One shared instance, which GroundLayer starts from before its required Soil is set.
    /// </summary>
    public static Soil Empty { get; } = CreateEmpty();

    public static Soil Create(string name, string code, string? description = null, string? remarks = null)
    {
        return new Soil
        {
            Code = code ?? string.Empty,
            Name = name ?? string.Empty,
            Description = description,
            Remarks = remarks
        };
    }

    public override bool Equals(object? obj)
    {
        if (obj is null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        if (obj.GetType() != GetType())
        {
            return false;
        }

        return Equals((Soil)obj);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Code, Name);
    }
}
