/*
 * Contract for producing Excel content as bytes or files, either from a DataTable or from any
 * sequence, with sheet and table settings from ExcelConfiguration. The longest overload also takes
 * columnsType and maximum image height and width.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.Libs.Serialization
{
    public interface IExcelSerializer
    {
        byte[] Serialize(DataTable values, ExcelConfiguration config);
        byte[] Serialize(IEnumerable values, ExcelConfiguration config);

        void SerializeFile(string path, DataTable values, ExcelConfiguration config);
        void SerializeFile<T>(string path, IEnumerable<T> values, bool append, ExcelConfiguration config);

        void SerializeFile(string path, DataTable values, bool append, ExcelConfiguration config, int[] columnsType, int maxImagesHeight, int maxImagesWidth);
    }
}
