/*
 * Builds plain-text status pages as "number=value" lines. Page 0 describes the local process and
 * each non-null connection; page 1 drains the log of one connection chosen by alias.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    internal class PageHelper
    {
        public static void FillPage0(Processo proccess, List<Connection> connections, out string page)
        {
            page = "";

            if (proccess != null)
            {
                page += "1=" + proccess.Name + "\n";
                page += "2=" + proccess.WorkStation + "\n";
                page += "3=" + proccess.IPAddress + ":" + proccess.Port + "\n";
            }

            foreach (var connection in connections)
            {
                if (connection == null)
                {
                    continue;
                }

                page += "11=" + connection.Alias + "\n";
                page += "12=" + connection.IpAddress + ":" + connection.Port + "\n";
                page += "13=" + connection.TypeString() + "\n";
                page += "14=" + connection.StatusString() + "\n";
                page += "15=" + connection.WOK + "/" + (connection.W - connection.WOK) + "\n";
                page += "16=" + connection.ROK + "/" + (connection.R - connection.ROK) + "\n";
            }
        }

        public static void FillPage1(List<Connection> connections, string strPageLog, out string strPage1)
        {
            strPage1 = "";

            foreach (var connection in connections)
            {
                if (connection == null)
                {
                    continue;
                }

                if (connection.Alias != strPageLog)
                {
                    continue;
                }

                // Only the first connection whose Alias matches is used, and its log is cleared
                // after copying, so each log line appears in one page only; no match gives an
                // empty page.
                foreach (var line in connection.listLog)
                {
                    strPage1 += "21=" + line + "\n";
                }

                connection.listLog.Clear();
                break;
            }
        }
    }
}
