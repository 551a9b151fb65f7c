/*
 * A soil layer spanning DepthStart to DepthEnd, with value equality over both depths and the soil
 * so that hash sets can find and deduplicate layers. Create rejects a start deeper than the end
 * but allows equal depths, which gives a zero-thickness layer. The string overload builds the Soil
 * first.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Drametix.GeoDin.Importer.Domain.Entities;

[DebuggerDisplay("[{DepthStart} --> {DepthEnd}]")]
public sealed class GroundLayer : IEquatable<GroundLayer>
{
    /// <summary>
    /// Private, so layers come only from Create, which checks the depth order.
    /// </summary>
    private GroundLayer()
    {
    }

    public required double DepthStart { get; init; }
    public required double DepthEnd { get; init; }

    /// <summary>
    /// Starts as the shared Soil.Empty, and the required Soil init always replaces it.
    /// </summary>
    private Soil _soil = Soil.Empty;

    public required Soil Soil { get => _soil; [MemberNotNull(nameof(_soil))] init => _soil = value; }

    public bool Equals(GroundLayer? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Depths compare with exact double equality, so 1.0 and 1.0000001 make different layers.
        // Soils compare by code and name only.
        if (DepthStart.Equals(other.DepthStart))
        {
            if (DepthEnd.Equals(other.DepthEnd))
            {
                return Soil.Equals(other.Soil);
            }
        }

        return false;
    }

    /// <summary>
    /// Soil feeds GetHashCode, so changing it on a layer already stored in a hash set leaves the
    /// layer filed under its old hash.
    /// </summary>
    public GroundLayer SetSoil(Soil soil)
    {
        _soil = soil;
        return this;
    }

    public static GroundLayer Create(Soil soil, double depthStart, double depthEnd)
    {
        if (depthStart > depthEnd)
            throw new DomainException("Invalid layer depth. Depth start is greater than depth end.", nameof(depthStart));

        return new GroundLayer
        {
            DepthEnd = depthEnd,
            DepthStart = depthStart,
            Soil = soil
        };
    }

    public static GroundLayer Create(string name, string code, double depthStart, double depthEnd, string? description, string? remarks)
    {
        var soil = Soil.Create(name, code, description, remarks);
        return Create(soil, depthStart, depthEnd);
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

        return Equals((GroundLayer)obj);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(DepthStart, DepthEnd, Soil);
    }

    public static bool operator ==(GroundLayer? left, GroundLayer? right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(GroundLayer? left, GroundLayer? right)
    {
        return !Equals(left, right);
    }
}
