/*
 * Controller queries returning DataTables, by id with nullable date bounds or against a supplied
 * table.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IControllersAgent
    {
        DataTable Select(int id, DateTime? from, DateTime? to);

        DataTable Select(int id, DataTable origin);
    }
}
