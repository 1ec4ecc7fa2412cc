using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{

    #region internal class ControllersProvider

    /// <summary>
    /// Reprezentuje provider pre ziskanie udajov o riadiacich jednotkach v podobe dat
    /// pouzitelnych pre komponentu DiagnosticGateway.
    /// </summary>
    internal class ControllersProvider : Libs.DataLayer.DiagnosticGateway.IControllersProvider, IDiagnosticGatewayDataSource
    {

        private readonly IControllersSelect controllersSelect;

        private readonly ISeverityColorsSelect severityColorsSelect;

        private readonly IExternalAssetMappingSelect externalAssetMappingSelect;

        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="ControllersProvider"/>.
        /// </summary>
        /// <param name="controllersSelect">Objekt zodpovedny za ziskanie udajov o riadiacich jednotkach z databazy Omnia.</param>
        public ControllersProvider(IControllersSelect controllersSelect, ISeverityColorsSelect severityColorsSelect, IExternalAssetMappingSelect externalAssetMappingSelect)
        {
            this.controllersSelect = controllersSelect ?? throw new ArgumentNullException(nameof(controllersSelect));
            this.severityColorsSelect = severityColorsSelect ?? throw new ArgumentNullException(nameof(severityColorsSelect));
            this.externalAssetMappingSelect = externalAssetMappingSelect ?? throw new ArgumentNullException(nameof(externalAssetMappingSelect));
        }

        /// <summary>
        /// Provedie spustenie metody na ziskanie dat pre komponent DiagnosticGateway.
        /// </summary>
        /// <returns>Dataset pouzitelny pre komponent DiagnosticGateway resp. Dashboard.</returns>
        public DataTable Execute()
        {
            // -1 means no controller filter in the query, so all visible controllers with an area
            // are returned for the full time range.
            return Select(-1, null, null);
        }

        /// <summary>
        /// Vrati data pre aplikacne komponenty podla specifickeho id riadiacej jednotky.
        /// </summary>
        /// <param name="controllerId">Id riadiacej jednotky.</param>
        /// <param name="from">Datum, od ktoreho sa maju data brat.</param>
        /// <param name="to">Datum, do ktoreho sa maju data brat.</param>
        /// <returns>Dataset pouzitelny pre komponent DiagnosticGateway resp. Dashboard.</returns>
        public DataTable Select(int controllerId, DateTime? from, DateTime? to)
        {
            // nastavenie ziskania klasifikacie poloh z databazy
            severityColorsSelect.Type = "Controller";
            // The same period is given to severity and to controllers, so the colours match the
            // statuses shown.
            severityColorsSelect.From = from;
            severityColorsSelect.To = to;
            var assetSeverity = severityColorsSelect.Execute();

            // nastavenie ziskania externeho mapovania objektov z databazy
            externalAssetMappingSelect.Type = "Controller";
            var assetMapping = externalAssetMappingSelect.Execute();

            // All properties are set again on each call, because the select object is shared and
            // would otherwise keep values from an earlier call.
            controllersSelect.ControllerId = controllerId;
            controllersSelect.From = from;
            controllersSelect.To = to;
            controllersSelect.SeverityColors = assetSeverity;
            controllersSelect.AssetMapping = assetMapping;
            return controllersSelect.Execute();
        }

        /// <summary>
        /// Vyberie data databoveho objektu podla ID riadiacej jednotky.
        /// </summary>
        /// <param name="id">Id riadiacej jednotky.</param>
        /// <param name="origin">Datovy objekt.</param>
        /// <returns>Udaje riadiacej jednotky.</returns>
        public DataTable Select(int id, DataTable origin)
        {
            // Rows are filtered in memory from a table that was already loaded, so no database
            // call is made; the id is an int, so the filter text is always numeric.
            return origin.ExportRows($"ControllerId = {id}");
        }
    }

    #endregion

}
