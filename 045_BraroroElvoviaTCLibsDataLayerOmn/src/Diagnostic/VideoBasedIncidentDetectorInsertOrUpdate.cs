#pragma warning disable CS1591, CS1573, CS0591, CS8073
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    /// <summary>
    /// Reprezentuje ukladaci proceduru zodpovednu 
    /// za massivny zapis diagnostickeho stavu videodetektorov 
    /// do datoveho uloziska.
    /// </summary>
    public class VideoBasedIncidentDetectorInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
    {
        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="VideoBasedIncidentDetectorInsertOrUpdate"/>.
        /// </summary>
        /// <param name="link">Objekt databazoveho linku.</param>
        /// <param name="mapper">Resolver mapovania.</param>
        /// <param name="options">Nastavenie hromadnej databazovej operacie.</param>
        public VideoBasedIncidentDetectorInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateVideoBasedIncidentDetectors", "dbo.DiagnosticStatusMerge", "@Values")
        {
            // The stored procedure and table type named in the base call live in this database, so
            // the link must point here before any command runs.
            link.Database = "Omnia";
            // Two queued rows count as the same entry only when both asset and status match, so a
            // status change for one asset is kept as a separate row.
            this.flushExpression = (x, y) => x.AssetId == y.AssetId && x.Status == y.Status;
        }
    }
}
