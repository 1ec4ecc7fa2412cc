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
    /// za vyber diagnostickych stavov videodetektorov zo 
    /// vzdialeneho datoveho uloziska.
    /// </summary>
    public class VideoBasedIncidentDetectorSelect : QueryBase<DiagnosticStatusDto>
    {
        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="VideoBasedIncidentDetectorSelect"/>.
        /// </summary>
        /// <param name="link">Objekt, ktory obsahuje informacie o nastaveni linku do databazy.</param>
        /// <param name="mapper">Reprezentuje mapovaci nastroj.</param>
        public VideoBasedIncidentDetectorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The procedure exists only in this database; setting it here means every call of this
            // query is directed there, whatever the shared link held before.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Vrati nazov ukladacej procedury urcenej na volanie do databazy.
        /// </summary>
        /// <returns>Nazov ukladacej procedury.</returns>
        protected override string GetExecuteQuery()
        {
            // The link is set to stored-procedure mode each time the query text is requested,
            // because the returned string is a procedure name and not SQL text.
            this.link.CommandType = System.Data.CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectVideoBasedIncidentDetector";
        }
    }
}
