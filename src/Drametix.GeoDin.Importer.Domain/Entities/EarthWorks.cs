/*
 * Top-level container that owns a set of projects and gives each project a back-reference through
 * Parent when it is added. Create starts one from an existing project and takes that project's
 * name. AddNewProject builds a validated project through CreateNewProject and then attaches it,
 * while CreateNewProject on its own only builds one and leaves it unattached.
 */
using Drametix.GeoDin.Importer.Domain.Exceptions;
using Drametix.GeoDin.Importer.Domain.ValueObjects;
using System.Collections.Generic;

namespace Drametix.GeoDin.Importer.Domain.Entities;

public sealed class EarthWorks
{
    public static EarthWorks Create(Project project)
    {
        var earthWorks = new EarthWorks
        {
            Name = project.Name
        };

        earthWorks.AddProject(project);

        return earthWorks;
    }

    public static EarthWorks CreateEmpty() => new()
    {
        Name = string.Empty
    };

    /// <summary>
    /// One shared instance, built once by CreateEmpty, with an empty name.
    /// </summary>
    public static EarthWorks Empty { get; } = CreateEmpty();

    public required string Name { get; init; }

    public UnitOfMeasurement UnitOfMeasurement { get; init; }

    public IReadOnlyCollection<Project> Projects => _projects;

    public Project CreateNewProject(string name, string user, string alias)
    {
        return CreateNewProject(ProjectID.Generate(6), name, user, alias);
    }

    public Project CreateNewProject(ProjectID id, string name, string user, string alias)
    {
        if (id.IsEmpty())
            throw new DomainException("Invalid project id", nameof(id));
        if (string.IsNullOrWhiteSpace(name))
            throw new DomainException("Invalid project name.", nameof(name));

        return new Project
        {
            ID = id,
            Name = name,
            User = user ?? name,
            Alias = alias ?? name
        };
    }

    public Project AddNewProject(string name, string user, string alias, ProjectID? id = null)
    {
        var project = CreateNewProject(id ?? ProjectID.Generate(6), name, user, alias);

        AddProject(project);

        return project;
    }

    public bool AddProject(Project project)
    {
        // Parent is set before the add, so it points here even when the set already holds this
        // same instance and Add returns false.
        project.Parent = this;

        return _projects.Add(project);
    }

    public int RemoveProject(ProjectID id)
    {
        return _projects.RemoveWhere(x => x.ID == id);
    }

    #region Members

    /// <summary>
    /// Project has no equality override, so the set compares by reference and two projects with the
    /// same ID can both be held.
    /// </summary>
    private readonly HashSet<Project> _projects = new();

    #endregion
}
