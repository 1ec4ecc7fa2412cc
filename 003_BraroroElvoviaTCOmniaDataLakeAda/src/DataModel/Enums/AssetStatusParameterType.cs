namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    /// <summary>
    /// Keys of the diagnostic status parameters that are sent as StatusData parameters.
    /// </summary>
    public enum AssetStatusParameterType
    {
        STATUS, OPERATING_MODE, CUSTOM_MODE, PLAN_TYPE, PLAN, PLAN_PROGRESSID
    }
}
