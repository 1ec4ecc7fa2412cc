namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>To be used to configure how to aggregate a <see cref="DataSeries"/>.</summary>
    public enum AggregationFunction
    {
        /// <summary>
        /// Explicit values keep stored numbers stable.
        /// </summary>
        Sum = 0,
        Avg = 1,
    }
}
