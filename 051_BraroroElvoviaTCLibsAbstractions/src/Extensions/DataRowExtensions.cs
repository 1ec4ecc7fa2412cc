/*
 * Reads DataRow cells without throwing on missing columns, and formats a row as name=value pairs
 * joined by semicolons, such as Id=1;Name=A.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Data;
	using System.Linq;

	public static class DataRowExtensions
	{
		public static object GetOrDefault(this DataRow row, string columnName)
		{
			if (!row.Table.Columns.Contains(columnName))
			{
				return null;
			}

			return row[columnName];
		}

		public static string ToStringLog(this DataRow row)
		{
			return string.Join(";", row.Table.ColumnNames().Select(x => $"{x}={row[x]}"));
		}
	}
}
