/*
 * Turns an asset type, plus either a measurement or lookup flags, into a registration name and
 * resolves the matching insert or select command. The names have to match those registered in
 * DependencyFactoryExtensions.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public static class DependencyResolverExtensions
    {
        public static IMeasurementInsert ResolveInsert(this IDependencyResolver dependencyResolver, AssetType type, Measurement measurement) =>
            dependencyResolver.Resolve<IMeasurementInsert>(GetInsertName(type, measurement));

        /// <summary>
        /// byId is checked before byGuid, so if both are true the ById select is returned. If both
        /// are false, no name is built and the method returns null.
        /// </summary>
        public static IMeasurementSelect ResolveSelect(this IDependencyResolver dependencyResolver, AssetType type, bool byId = false, bool byGuid = false) =>
            byId ? dependencyResolver.ResolveSelect(RegisterHelper.GetName(type, "ById")) :
            byGuid ? dependencyResolver.ResolveSelect(RegisterHelper.GetName(type, "ByGuid")) : null;

        /// <summary>
        /// A null name returns null without ever calling the resolver.
        /// </summary>
        public static IMeasurementSelect ResolveSelect(this IDependencyResolver dependencyResolver, string name) =>
            name == null ? null : dependencyResolver.Resolve<IMeasurementSelect>(name);

        /// <summary>
        /// Only the first sample of a SignalGroup measurement is checked. For example, a first
        /// sample of type MeasuredValueAsString with Period 15 gives the name for (SignalGroup,
        /// MeasuredValueAsString, true). A SignalGroup measurement with no samples gives null.
        /// </summary>
        internal static string GetInsertName(AssetType type, Measurement measurement) =>
            type != AssetType.SignalGroup ? RegisterHelper.GetName(type, measurement.IsClassified) :
            measurement.Samples.FirstOrDefault() is Sample sample ? sample.Type.Type != SampleType.MeasuredValueAsString ? RegisterHelper.GetName(type) :
            RegisterHelper.GetName(type, SampleType.MeasuredValueAsString, sample.Period != 0) :
            null;
    }
}
