/*
 * Alarm kinds. AlarmService sends each value's number as Code, so their order matters.
 */
namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService
{
    public enum AlarmType
    {
        LastMeasurementNotFound,
        DetectionUnitDisconnetted,
        DetectionUnitOff
    }
}
