/*
 * Builds the full translation list by running every registered translation query and mapping the
 * combined rows to Translation objects.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.DataLayer.Translations;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;

    public class TranslatorProvider : ITranslatorProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        public TranslatorProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
        {
            // Both dependencies are required. A null argument fails at construction rather than on
            // the first Select call.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<Translation> Select()
        {
            // Each call resolves the queries again and executes them, with no caching in this
            // class. SelectMany flattens their rows in resolution order. With no registered
            // queries, the sequence passed to the mapper is empty.
            return mapper.Map<List<Translation>>(dependencyResolver.ResolveAll<IQuery<TranslationDto>>().SelectMany(s => s.Execute()));
        }
    }
}
