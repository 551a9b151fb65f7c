/*
 * Groups the key columns of a relation, and record equality compares the two sets by reference,
 * not by their contents.
 */
using CSharpFunctionalExtensions;
using System.Collections.Generic;

namespace Drametix.GeoDin.Importer.Application.Models.DBModel;

public record GRelation
{
    public string Name { get; set; }

    public HashSet<GMetaProperty> PrimaryKeys { get; } = [];

    public HashSet<GMetaProperty> ForeignKeys { get; } = [];
}
