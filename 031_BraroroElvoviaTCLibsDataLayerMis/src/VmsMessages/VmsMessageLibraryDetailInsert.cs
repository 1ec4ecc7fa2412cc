/*
 * Inserts one library detail row by calling the EMM_LibraryDetailInsert stored procedure. It
 * passes the detail DTO's fields, plus an image id derived from the message text.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageLibraryDetailInsert : CommandBase<VmsMessageDetailDto>, IInsertCommand<VmsMessageDetailDto>
    {
        public VmsMessageLibraryDetailInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDetailDto dto)
        {
            // The test lowercases Message, so .BMP also matches, but Replace works on the original
            // text and removes only lowercase .bmp. For example, arrow.bmp gives arrow, and any
            // message not ending in .bmp gives an empty string. Message must not be null, because
            // ToLower is called on it.
            string imageId = dto.Message.ToLower().EndsWith(".bmp") ? dto.Message.Replace(".bmp", "") : "";

            const string query = @"dbo.EMM_LibraryDetailInsert";
            // Setting CommandType.StoredProcedure makes the returned string serve as a procedure
            // name rather than as SQL text.
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("@Id", dto.Id);
            link.AddParameter("@StyleId", dto.StyleId);
            link.AddParameter("@StyleModuleId", dto.StyleModuleId);
            // A size of -1 with NVarChar stands for nvarchar(max), so long message text is passed
            // without a length cap.
            link.AddParameter("@Message", dto.Message, SqlDbType.NVarChar, -1);
            link.AddParameter("@LayoutRows", dto.LayoutRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@IconRows", dto.IconRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@SymbolRows", dto.SymbolRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontdimRows", dto.FontdimRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontSize", dto.FontSize, SqlDbType.SmallInt);
            link.AddParameter("@EffectType", dto.EffectType);
            link.AddParameter("@OrderNumber", dto.OrderNumber);
            link.AddParameter("@PageIndex", dto.PageIndex);
            link.AddParameter("@PageNumber", dto.PageNumber);
            link.AddParameter("@TimeInterval", dto.TimeInterval);
            link.AddParameter("@MessageMulti", dto.MessageMulti, SqlDbType.NVarChar, -1); 

            link.AddParameter("@imageId", imageId, SqlDbType.NVarChar, -1);

            return query;
        }

        
    }
}
