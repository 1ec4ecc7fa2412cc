/*
 * Query type from the data access library, extended with a settable From and To date range.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataAccess;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic
{
    public interface ISelectFrom<T> : IQuery<T> where T : class
    {
        DateTime From { get; set; }

        DateTime To { get; set; }
    }
}
