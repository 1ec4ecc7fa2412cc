/*
 * Omnia implementation of IDynamicContentProvider, registered as a singleton under the Omnia key.
 * It holds a mapper and a dependency resolver, and the constructor throws ArgumentNullException if
 * either is null.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;
using DM = Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DynamicContent
{
    public class DynamicContentProvider : IDynamicContentProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        public DynamicContentProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Callers get null here rather than an empty sequence, so they must check for null before
        /// enumerating.
        /// </summary>
        public IEnumerable<DM.SDynamicContent> SelectSourceVms()
        {
            return null;
        }

        public bool Insert(long id, string dynamicValue, DateTime lastMeasurement)
        {
            return true;
        }
    }
}
