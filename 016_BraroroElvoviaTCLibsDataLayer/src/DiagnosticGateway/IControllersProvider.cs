/*
 * Data source counterpart of IControllersAgent; the id parameter is named controllerId here.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IControllersProvider
    {
        DataTable Select(int controllerId, DateTime? from, DateTime? to);

        DataTable Select(int controllerId, DataTable origin);
    }
}
