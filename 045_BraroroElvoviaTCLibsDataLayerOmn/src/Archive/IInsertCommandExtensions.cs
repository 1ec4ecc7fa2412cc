/*
 * Runs an insert command, reads back the identifiers it produced, and copies them onto the asset
 * that was inserted.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public static class IInsertCommandExtensions
    {
        public static (int Id, string Uid) Execute<T>(this IInsertCommand<T> insert, T value) where T: class
        {
            DataTable dt = insert.ExecuteQuery(value);

            // No result table, or a table with no rows, means nothing was inserted and gives (0,
            // null).
            if (dt is null || dt.Rows.Count == 0)  return (0, null);
            
            // The first cell holds the new id and must parse as an integer, or int.Parse throws.
            int id = int.Parse(dt.Rows[0][0].ToString());

            // A second column, when present, holds the uid, and with one column the uid is null; a
            // row (42, "abc") gives (42, "abc").
            if (dt.Columns.Count != 1)
            {
                return (id, dt.Rows[0][1].ToString());
            }
            return (id, default);
        }

        public static Asset Execute<T>(this IInsertCommand<T> insert, T value, Asset asset) where T : class
        {
            var ids = Execute(insert, value);

            // Only (0, null) counts as failure. Otherwise a clone of the asset gets the new Id and
            // Uid, and Uid is set even when it is null.
            return ids is (0, null) ? null : asset.Clone(a =>
            {
                a.Id = ids.Id;
                a.Uid = ids.Uid;
            });
        }
    }

}
