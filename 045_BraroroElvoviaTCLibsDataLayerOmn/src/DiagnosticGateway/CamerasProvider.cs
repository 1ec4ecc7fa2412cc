using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{

    #region internal class CamerasProvider

    /// <summary>
    /// Reprezentuje provider pre ziskanie udajov o kamerach v podobe dat
    /// pouzitelnych pre komponentu DiagnosticGateway.
    /// </summary>
    internal class CamerasProvider : Libs.DataLayer.DiagnosticGateway.ICamerasProvider, IDiagnosticGatewayDataSource
    {

        private readonly ICamerasSelect camerasSelect;

        private readonly ISeverityColorsSelect severityColorsSelect;

        private readonly IExternalAssetMappingSelect externalAssetMappingSelect;

        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="CamerasProvider"/>.
        /// </summary>
        /// <param name="camerasSelect">Objekt zodpovedny za ziskanie udajov o kamerach z databazy Omnia.</param>
        public CamerasProvider(ICamerasSelect camerasSelect, ISeverityColorsSelect severityColorsSelect, IExternalAssetMappingSelect externalAssetMappingSelect)
        {
            this.camerasSelect = camerasSelect ?? throw new ArgumentNullException(nameof(camerasSelect));
            this.severityColorsSelect = severityColorsSelect ?? throw new ArgumentNullException(nameof(severityColorsSelect));
            this.externalAssetMappingSelect = externalAssetMappingSelect ?? throw new ArgumentNullException(nameof(externalAssetMappingSelect));
        }

        /// <summary>
        /// Provedie spustenie metody na ziskanie dat pre komponent DiagnosticGateway.
        /// </summary>
        /// <returns>Dataset pouzitelny pre komponent DiagnosticGateway resp. Dashboard.</returns>
        public DataTable Execute()
        {
            // The id -1, user 1, area 0 and an empty caller give the full listing; an empty caller
            // is not "MapPopup", so the area and user filter applies instead of the single-camera
            // filter.
            return Select(-1, null, null, 1, 0, "");
        }

        /// <summary>
        /// Provedie spustenie metody na ziskanie dat pre komponent DiagnosticGateway
        /// s moznostou upresnit parametre pri jej volani.
        /// </summary>
        /// <param name="id">ID kamery, resp. -1 ak chceme zarucit pristup ku vsetkym kamerorickam.</param>
        /// <param name="from">Zaciatok casoveho rozsahu v informaciach o zivotnom cykle dat.</param>
        /// <param name="to">Koniec casoveho rozsahu v informaciach o zivotnom cykle dat.</param>
        /// <param name="userId">ID pouzivatela aplikacie.</param>
        /// <param name="areaId">ID oblasti, ktorej kamero(y) je(s)u pod vystupou.</param>
        /// <param name="caller">Nazov objektu, z kt. bola metoda spustena.</param>
        /// <returns>Dataset pouzitelny pre komponent DiagnosticGateway resp. Dashboard.</returns>
        public DataTable Select(int id, DateTime? from, DateTime? to, int userId, int areaId, string caller)
        {
            // nastavenie ziskania klasifikacie poloh z databazy
            severityColorsSelect.Type = "Camera";
            // Severity and the camera query get the same From and To, so severity colours match
            // the period shown.
            severityColorsSelect.From = from;
            severityColorsSelect.To = to;
            var assetSeverity = severityColorsSelect.Execute();

            // nastavenie ziskania externeho mapovania objektov z databazy
            externalAssetMappingSelect.Type = "Camera";
            // Mapping is read once per call and handed to the query as SQL text that is placed
            // before the SELECT.
            var assetMapping = externalAssetMappingSelect.Execute();

            // The select object is shared and keeps its properties between calls, so every one is
            // set on each call to clear values left by an earlier request.
            camerasSelect.Id = id;
            camerasSelect.From = from;
            camerasSelect.To = to;
            camerasSelect.UserId = userId;
            camerasSelect.AreaId = areaId;
            camerasSelect.Caller = caller;
            camerasSelect.SeverityColors = assetSeverity;
            camerasSelect.AssetMapping = assetMapping;

            return camerasSelect.Execute();
        }

        /// <summary>
        /// Vyberie data databoveho objektu podla ID kamery.
        /// </summary>
        /// <param name="id">Id kamery.</param>
        /// <param name="origin">Datovy objekt.</param>
        /// <returns>Udaje kamery.</returns>
        public DataTable Select(int id, DataTable origin)
        {
            // The filter is built from an int, so the expression is always a plain number
            // comparison, e.g. "CameraId = 42".
            return origin.ExportRows($"CameraId = {id}");
        }
    }

    #endregion

}
