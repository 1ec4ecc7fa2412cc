/*
 * Declares queries returning a DataTable or a sequence of T; overloads take a callback that sets
 * query properties before running and a per-row callback receiving each DataRow with its mapped T.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IQuery
    {
        DataTable Execute();

        DataTable Execute(Action<IQuery> setProperties);
    }

    public interface IQuery<T>
    {
        Type ExecuteType { get; }

        IEnumerable<T> Execute();

        IEnumerable<T> Execute(Action<IQuery<T>> setProperties);

        IEnumerable<T> Execute(Action<DataRow, T> afterMap);

        IEnumerable<T> Execute(Action<IQuery<T>> setProperties, Action<DataRow, T> afterMap);
    }
}
