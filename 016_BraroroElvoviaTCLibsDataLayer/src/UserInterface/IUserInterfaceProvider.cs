/*
 * Has the same two operations as IUserInterfaceAgent: a bool-returning insert of a
 * ChangeNotification and a read of DiagnosticStatusUI entries.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public interface IUserInterfaceProvider
    {
        bool Insert(ChangeNotification changeNotification);

        IEnumerable<DiagnosticStatusUI> Select();
    }
}
