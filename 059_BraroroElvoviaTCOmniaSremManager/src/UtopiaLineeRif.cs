/*
 * A LINEERIF row that Dapper fills by matching column names. Peso becomes the weight of every
 * message 78 for the line.
 */
using Dapper;
using Braroro.Elvovia.TC.Omnia.SremManager;
using System.Data.Odbc;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class UtopiaLineeRif
    {
        public double Priorita { get; private set; }
        public int Peso { get; private set; }
    }
}
