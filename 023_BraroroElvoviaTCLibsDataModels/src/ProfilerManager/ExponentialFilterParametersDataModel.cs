namespace Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager
{
    /// <summary>
    /// Represents the class that defines the exponential filter parameters
    /// </summary>
    public class ExponentialFilterParametersDataModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExponentialFilterParametersDataModel"/> class.
        /// </summary>
        /// <param name="alpha">Alpha, exponetian filter parameter.</param>
        /// <param name="beta">Beta, empirical parameter to increase filter accuracy.</param>
        public ExponentialFilterParametersDataModel(double alpha, double beta)
        {
            // The values are stored as given, with no range check on alpha or beta.
            Alpha = alpha;
            Beta = beta;
        }

        /// <summary>
        /// Gets or sets alpha, exponetian filter parameter.
        /// </summary>
        public double Alpha { get; set; }
            
        /// <summary>
        /// Gets or sets beta, empirical parameter to increase filter accuracy.
        /// </summary>
        public double Beta { get; set; }
    }
}
