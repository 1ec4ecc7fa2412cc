/*
 * Declares two operations. One inserts a change notification and reports success as a bool. The
 * other reads diagnostic status entries as a sequence of DiagnosticStatusUI models.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public interface IUserInterfaceAgent
    {
        bool Insert(ChangeNotification changeNotification);

        IEnumerable<DiagnosticStatusUI> Select();
    }
}
