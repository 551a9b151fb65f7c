using System;
using System.Collections.Generic;
using CSharpFunctionalExtensions;
using Drametix.GeoDin.Importer.Application.Models;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Domain.Services;

namespace Drametix.GeoDin.Importer.Application.Services
{
    /// <summary>
    /// Provides the <see cref="GDataModel"/>.
    /// </summary>
    public interface IGINTModelProvider : IDataSourceProvider<Result<GDataModel>, GINTDataSourceProviderArguments>
    {
        /// <summary>
        /// Occurs when <see cref="GObject"/> is added.
        /// </summary>
        event EventHandler<Dictionary<string, object>> ObjectAdded;

        /// <summary>
        /// Occurs when <see cref="GEntity"/> is added.
        /// </summary>
        event EventHandler<GEntity> EntityAdded;
    }
}
