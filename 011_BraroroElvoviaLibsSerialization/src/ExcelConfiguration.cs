/*
 * Settings for Excel output: a target sheet name and an optional named table.
 */
using System;

namespace Braroro.Elvovia.Libs.Serialization
{
    public class ExcelConfiguration
    {
        /// <summary>
        /// Leaves SheetName null.
        /// </summary>
        public ExcelConfiguration()
        {
        }

        public ExcelConfiguration(string sheetName)
        {
            // Unlike the parameterless constructor, this one rejects a null name.
            SheetName = sheetName ?? throw new ArgumentNullException(nameof(sheetName));
        }

        public string SheetName { get; set; }
        public bool CreateTable { get; set; }
        public string TableName { get; set; }
    }
}
