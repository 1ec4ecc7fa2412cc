/*
 * Keys numbered 0 to 6, with None as 0, naming well-known parameters.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownParameterKeyType
    {
        None = 0,
        Status = 1,
        OperativeStatus = 2,
        PlanProgressId = 3,
        OffsetPlanNumber = 4,
        SampleStepIndex = 5,
        Source = 6
    }
}
