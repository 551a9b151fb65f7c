/*
 * Holds a borehole's soil layers and notes. Layers go in through AddGroundLayer, which refuses any
 * layer whose depth range crosses a stored one when CheckForOverlappingLayers is set. The Create
 * methods only build layers, and the AddNew methods build and add them. GroundLayers returns a
 * fresh copy sorted by start depth, and IsProfileValid walks that copy to test how consecutive
 * layers join.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class Lithology
{
    #region Static

    public static Lithology CreateEmpty() => new();


    public static Lithology Empty { get; } = CreateEmpty();

    #endregion

    public bool CheckForOverlappingLayers { get; init; }

    public IReadOnlyCollection<Note> Notes => _notes;

    /// <summary>
    /// Builds a note without checking the text or storing it. AddNewNote does both.
    /// </summary>
    public Note CreateNote(string text)
    {
        return new Note
        {
            Value = text
        };
    }

    public Note AddNewNote(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            throw new DomainException("Invalid note.", nameof(text));

        var note = CreateNote(text);
        AddNote(note);

        return note;
    }

    /// <summary>
    /// Notes compare by reference, so adding two notes with the same text keeps both.
    /// </summary>
    public bool AddNote(Note note)
    {
        return _notes.Add(note);
    }

    #region Lithology

    public IReadOnlyCollection<GroundLayer> GroundLayers
    {
        get
        {
            List<GroundLayer> layers = new List<GroundLayer>();
            layers.AddRange(_groundLayers.OrderBy(g => g.DepthStart));

            return new ReadOnlyCollection<GroundLayer>(layers);
        }
    }


    public GroundLayer CreateGroundLayer(string name, string code, double depthStart, double? depthEnd = null)
    {
        var soil = Soil.Create(name, code);
        return CreateGroundLayer(soil, depthStart, depthEnd);
    }

    public GroundLayer CreateGroundLayer(Soil soil, double depthStart, double? depthEnd = null)
    {
        // Copies the soil's fields into a new Soil, so the layer never shares the passed instance.
        // A missing end gives a zero-thickness layer, e.g. start 3.0 becomes 3.0 to 3.0.
        return GroundLayer.Create(soil.Name, soil.Code, depthStart, depthEnd ?? depthStart, soil.Description, soil.Remarks);
    }


    public GroundLayer AddNewGroundLayer(string name, string code, double depthStart, double? depthEnd = null)
    {
        var soil = Soil.Create(name, code);
        return AddNewGroundLayer(soil, depthStart, depthEnd);
    }

    public GroundLayer AddNewGroundLayer(Soil soil, double depthStart, double? depthEnd = null)
    {
        var layer = CreateGroundLayer(soil, depthStart, depthEnd);
        AddGroundLayer(layer);

        return layer;
    }

    public bool CanAddGroundLayer(GroundLayer value)
    {
        // Touching ranges pass. With 1.0–2.0 stored, 2.0–3.0 is accepted because its start equals
        // the stored end, while 1.5–3.0 is rejected.
        return !CheckForOverlappingLayers ||
               _groundLayers.All(layer =>
                   value.DepthStart >= layer.DepthEnd || value.DepthEnd <= layer.DepthStart);
    }

    public void AddGroundLayer(GroundLayer value)
    {
        if (!CanAddGroundLayer(value))
            throw new DomainException("Can't add ground layer. Depths are overlapping with current profile.");

        _groundLayers.Add(value);
    }

    public bool RemoveGroundLayer(GroundLayer value)
    {
        if (_groundLayers.Remove(value))
        {
            return true;
        }

        // If no layer is exactly equal, falls back to matching both depths within 0.001 and the
        // same soil, e.g. removing 1.0004–2.0 takes out a stored 1.0–2.0.
        return _groundLayers.RemoveWhere(x => Math.Abs(x.DepthEnd - value.DepthEnd) < 0.001 && Math.Abs(x.DepthStart - value.DepthStart) < 0.001 && x.Soil.Equals(value.Soil)) > 0;
    }

    public bool IsProfileValid()
    {
        if (_groundLayers.Count == 0)
        {
            return false;
        }

        var layers = GroundLayers.ToList();
        for (int i = 0; i < layers.Count - 1; i++)
        {
            // Compares each layer's end with the next layer's start, within 0.001. An end of 4.0
            // followed by a start of 4.0 passes, and a start of 5.0 fails. An empty lithology is
            // never valid.
            if (Math.Abs(layers[i].DepthEnd - layers[i + 1].DepthStart) > 0.001)
            {
                return false;
            }
        }

        return true;
    }

    #endregion


    #region members

    private readonly HashSet<GroundLayer> _groundLayers = new();
    private readonly HashSet<Note> _notes = new();

    #endregion
}
