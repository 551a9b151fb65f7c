using System;
using System.Collections.Generic;
using Drametix.GeoDin.Importer.Application.Models.DBModel;
using Drametix.GeoDin.Importer.Domain.Builder.Abstract;
using Drametix.GeoDin.Importer.Domain.Services;

namespace Drametix.GeoDin.Importer.Application.Services
{
    /// <summary>
    /// Extracts, verfies and builds the model. 
    /// </summary>
    public interface IGINTModelExtractor : IDataExtractor<GDataModel>, IBuilder<GDataModel>, IDataVerifier, IDataVerificationInfo
    {
        /// <summary>
        /// Occurs when <see cref="GObject"/> added.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns></returns>
        IGINTModelExtractor WithObjectAddedCallback(Action<Dictionary<string, object>> handler);

        /// <summary>
        /// Occurs when <see cref="GEntity"/> added.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns></returns>
        IGINTModelExtractor WithEntityAddedCallback(Action<GEntity> handler);
    }
}
