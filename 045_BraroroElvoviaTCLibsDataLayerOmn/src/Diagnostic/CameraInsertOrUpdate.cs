/*
 * Sets up a batched merge command that sends DiagnosticStatusMergeDto items to the Omnia database.
 * The base class receives a stored procedure name, a type name and a parameter name, and supplies
 * the batching, timing and options behaviour.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class CameraInsertOrUpdate :            
            MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
    {
        public CameraInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
             : base(link, mapper, timerFactory, options, @"dbo.DiagnosticStatus_InsertOrUpdateCameras", @"dbo.DiagnosticStatusMerge", "@Values")
        {
            // The target database is set in the constructor, so every later call through this link
            // goes to Omnia.
            this.link.Database = "Omnia";

            // Two items match for flushing only when both AssetId and Status are equal, so items
            // that differ in any other field still count as the same.
            flushExpression = ((DiagnosticStatusMergeDto x, DiagnosticStatusMergeDto y) => x.AssetId == y.AssetId && x.Status == y.Status);
        }
    }
}
