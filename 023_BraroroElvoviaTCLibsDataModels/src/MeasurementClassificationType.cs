/*
 * Criteria for classifying measurements. Unknown is set to 0, so None is 1 and VehicleClass is 6.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum MeasurementClassificationType
    {
        Unknown = 0,
        None,
        VehicleLenght,
        VehicleSpeed,
        VehicleWeight,
        Nationality, //Pais

        VehicleClass,
    }
}
