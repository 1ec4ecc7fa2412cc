namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System.Collections;
	using System.Data;
	using System.Linq;

	public static class DataTableExtensions
	{
		/// <summary>
		///  Rows are copied to <see cref="DataRow"/>[] rows of this instance if origin table has compatible schema.
		/// </summary>
		/// <param name="source"><see cref="DataTable"/> that receives rows.</param>
		/// <param name="origin"><see cref="DataTable"/> that provides rows.</param>
		/// <param name="startIndex">Index of the first rows to be compied</param>
		/// <param name="length">Number of rows to be copied</param>
		public static void ImportRows(this DataTable source, DataTable origin, int startIndex, int length)
		{
			for (int i = 0; i < length; i++)
			{
				// No bounds check: startIndex + length beyond the origin row count throws
				// IndexOutOfRangeException.
				source.ImportRow(origin.Rows[startIndex + i]);
			}
		}

		/// <summary>
		/// Exports (copies) rows into empty <see cref="DataTable"/> with cloned schema.
		/// </summary>
		/// <param name="source"><see cref="DataTable"/> with source rows to be exported.</param>
		/// <param name="startIndex">Index of first row to be copied.</param>
		/// <param name="length">Count of rows to be copied.</param>
		/// <returns>New <see cref="DataTable"/> instance with cloned schema and copied rows.</returns>
		public static DataTable ExportRows(this DataTable source, int startIndex, int length)
		{
			// Clone copies the schema only, so the result starts empty.
			var result = source.Clone();
			result.ImportRows(source, startIndex, length);

			return result;
		}

		/// <summary>
		/// Exports (copies) rows into empty <see cref="DataTable"/> with cloned schema.
		/// </summary>
		/// <param name="source"><see cref="DataTable"/> with source rows to be exported.</param>
		/// <param name="filterExpresion">Expression used for filtering rows that are in replay.</param>
		/// <returns>New <see cref="DataTable"/> instance with cloned schema and copied rows.</returns>
		public static DataTable ExportRows(this DataTable source, string filterExpresion)
		{
			// Select parses the filter expression and throws on invalid syntax; an empty match
			// gives an empty table with the schema.
			var selectedRows = source.Select(filterExpresion);
			var result = source.Clone();
			foreach (var row in selectedRows)
			{
				result.ImportRow(row);
			}

			return result;
		}

		/// <summary>
		/// Unites all <see cref="DataTable"/> instances into one. All instances needs to have same schema.
		/// </summary>
		/// <param name="source"><see cref="DataTable"/> instances. All instances must have same schema.</param>
		/// <returns><see cref="DataTable"/> instance with united rows if all instances in <paramref name="source"/> have same schema. Null if input is empty or null.</returns>
		public static DataTable Union(this DataTable[] source)
		{
			if (source == null || !source.Any())
			{
				return null;
			}

			// With one table the same instance is returned rather than a copy, so changes to the
			// result affect the input.
			if (source.Count() == 1)
			{
				return source.First();
			}

			// Schema comes from the first table only; rows from others are imported by matching
			// column names.
			var result = source.First().Clone();
			foreach (var table in source)
			{
				foreach (DataRow row in table.Rows)
				{
					result.ImportRow(row);
				}
			}

			return result;
		}

		public static string[] ColumnNames(this DataTable dataTable)
		{
			return ((IEnumerable)dataTable.Columns).Cast<DataColumn>().Select(x => x.ColumnName).ToArray();
		}
	}
}
