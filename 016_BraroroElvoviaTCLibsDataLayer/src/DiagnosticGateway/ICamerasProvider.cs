/*
 * Data source counterpart of ICamerasAgent with identical signatures; both from and to dates are
 * nullable.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface ICamerasProvider
    {
        DataTable Select(int id, DateTime? from, DateTime? to, int userId, int areaId, string caller);

        DataTable Select(int id, DataTable origin);
    }
}
