/*
 * Camera queries returning DataTables: by id with optional date bounds and user context, or
 * against an existing table.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface ICamerasAgent
    {
        DataTable Select(int id, DateTime? from, DateTime? to, int userId, int areaId, string caller);

        DataTable Select(int id, DataTable origin);
    }
}
