/*
 * A LINK row that Dapper fills from MIORI8, SENSO8 and LINKK8; these become the node, carriage and
 * element of a transmission code.
 */
using Dapper;
using Braroro.Elvovia.TC.Omnia.SremManager;
using System.Data.Odbc;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class UtopiaLink
    {
        public long Miori8 { get; private set; }
        public long Senso8 { get; private set; }
        public long Linkk8 { get; private set; }
    }
}
