/*
 * Insert command for T, contravariant in T, that adds a settable TableName string.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public interface IMeasurementInsertPaths<in T> : IInsertCommand<T> where T :class
    {
        string TableName { get; set; }

    }
}
