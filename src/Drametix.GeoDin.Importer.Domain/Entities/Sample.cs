/*
 * A sample recovered from a location between two depths. Create checks the recovered length and
 * the depth order, then sets RecoveryTo to the start plus the recovered length converted through
 * the project's unit of measurement. The supplied end is not used for RecoveryTo. New supplies a
 * generated ID when none is given, and penetration depth uses the same conversion.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Sample
{
    /// <summary>
    /// Stores the depths as given without checks. Location is still required, so the object
    /// initializer must supply it.
    /// </summary>
    public Sample(SampleID id, double recoveryFrom, double recoveryTo, double recoveredLength, SampleID? parentID = null)
    {
        ID = id;
        ParentID = parentID;

        RecoveryFrom = recoveryFrom;
        RecoveryTo = recoveryTo;
        RecoveredLength = recoveredLength;
    }
    public static Sample Create(Location location, SampleID id, double recoveryFrom, double? recoveryTo, double recoveredLength)
    {
        // Zero and negative lengths throw.
        if (recoveredLength <= 0)
            throw new DomainException("Invalid recovered length.");

        if (recoveryTo != null)
            ThrowIfValuesAreInvalid(recoveryFrom, recoveryTo.Value, "Invalid recovery length. Recovery from is greater than recovery to.");

        // The bottom replaces recoveryTo, and the supplied end is only validated, never stored.
        var bottom = CalculateBottom(location, recoveryFrom, recoveredLength);

        return new Sample(id, recoveryFrom, bottom, recoveredLength)
        {
            Location = location
        };
    }


    private static void ThrowIfValuesAreInvalid(double start, double end, string message)
    {
        if (start > end)
            throw new DomainException(message, nameof(start));
    }

    public static Sample New(Location location, double recoveryFrom, double? recoveryTo, double recoveredLength, SampleID? id = null)
    {
        return Create(location, id ?? SampleID.Generate(6), recoveryFrom, recoveryTo, recoveredLength);
    }


    public SampleID ID { get; private set; }

    public SampleID? ParentID { get; private set; }

    public required Location Location { get; init; }

    public double RecoveryFrom { get; private set; }

    public double RecoveryTo { get; private set; }

    public double RecoveredLength { get; private set; }

    public string? Type { get; private set; }
    public string? Condition { get; private set; }
    public double? Temperature { get; private set; }
    public DateTime? DateSampled { get; private set; }
    public string? TestMethod { get; private set; }
    public Note? Comments { get; private set; }
    public double? Diameter { get; private set; }
    public int BlowCount { get; private set; }
    public double? BarometricPressure { get; private set; }
    public double? GasPressure { get; private set; }
    public double? GasFlow { get; private set; }
    public string? CloneNumber { get; private set; }
    /// <summary>
    /// Read live from the location, so it follows later SetLogger calls.
    /// </summary>
    public string Logger => Location.Logger;
    public string? Description { get; private set; }
    public double? Penetration { get; private set; }
    public double? PenetrationTo { get; private set; }

    public Sample SetDiameter(double? value)
    {
        Diameter = value;
        return this;
    }

    public Sample SetType(string value)
    {
        Type = value;
        return this;
    }

    public Sample SetPenetration(double penetration, double depth)
    {
        Penetration = penetration;
        PenetrationTo = CalculatePenetration(penetration, depth);

        return this;
    }

    private double CalculatePenetration(double penetration, double depth)
    {
        if (penetration == 0d)
        {
            return depth;
        }

        // Same conversion as the bottom: penetration 6 at depth 10 in a non-metric project gives
        // PenetrationTo 10.5. Zero penetration returns the depth unchanged.
        var denominator = GetDenominator(Location);
        return depth + (penetration / denominator);
    }

    private static double CalculateBottom(Location location, double recoveryFrom, double recoveredLength)
    {
        if (recoveredLength == 0d)
        {
            return recoveryFrom;
        }

        var denominator = GetDenominator(location);
        // Example: in a metric project, recoveryFrom 2.0 and recoveredLength 50 give a bottom of
        // 2.5.
        return recoveryFrom + (recoveredLength / denominator);
    }

    private static double GetDenominator(Location location)
    {
        const double inches = 12.0;
        const double centimeters = 100.0;

        // Any unit other than Metric divides by 12, and Metric divides by 100. The unit comes from
        // the project, or from its parent EarthWorks when the project has none.
        return location.Project.UnitOfMeasurement != UnitOfMeasurement.Metric ? inches : centimeters;
    }
}
