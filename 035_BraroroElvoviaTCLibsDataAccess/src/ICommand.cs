/*
 * Declares commands that run with a DTO, untyped or typed, return success or a result table, and
 * expose their DTO type.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface ICommand
    {
        bool Execute(object dto);

        Type ExecuteType { get; }
    }

    public interface ICommand<in T> : ICommand where T : class
    {
        bool Execute(T dto);

        DataTable ExecuteQuery(T dto);
    }
}
