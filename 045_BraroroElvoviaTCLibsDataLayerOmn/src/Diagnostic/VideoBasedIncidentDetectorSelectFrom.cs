#pragma warning disable CS1591, CS1573, CS0591, CS8073
using System;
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
    /// vzdialeneho datoveho uloziska, ktore napomahaju editorom
    /// okna web aplikacie, aby sa zobrazovali diagnosticke stavy 
    /// "nove" pridanych videodetektorov. 
    /// </summary>
    public class VideoBasedIncidentDetectorSelectFrom : QueryBase<DataLakeDiagnosticStatusDto>, ISelectFrom<DataLakeDiagnosticStatusDto>
    {
        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="VideoBasedIncidentDetectorSelectFrom"/>.
        /// </summary>
        /// <param name="link">Objekt, ktory obsahuje informacie o nastaveni linku do databazy.</param>
        /// <param name="mapper">Reprezentuje mapovaci nastroj.</param>
        public VideoBasedIncidentDetectorSelectFrom(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Query for editor windows of the web application, so they can show the status of
            // newly added detectors. From and To bound the period read; both default to
            // DateTime.MinValue when left unset.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Nastavenie zaciatku casoveho obdobia, zo ktoreho chceme dostat data.
        /// </summary>
        public DateTime From { get; set; }

        /// <summary>
        /// Nastavenie konca casoveho obdobia, zo ktoreho chceme dostat data.
        /// </summary>
        public DateTime To { get; set; }

        protected override string GetExecuteQuery() => throw new NotSupportedException();
    }
}
