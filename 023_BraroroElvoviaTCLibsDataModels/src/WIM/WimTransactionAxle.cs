namespace Braroro.Elvovia.TC.Libs.DataModels.WIM
{
    /// <summary>
    /// Represents an axle within a transaction
    /// </summary>
    public class WimTransactionAxle
    {
        /// <summary>
        /// Gets or sets the axle weight, in [Kg]
        /// </summary>
        public int WeightAxle { get; set; }

        /// <summary>
        /// Gets or sets the weight in [Kg] measured on the left wheel
        /// </summary>
        public int? WeightLeft { get; set; }

        /// <summary>
        /// Gets or sets the weight in [Kg] measured on the right wheel
        /// </summary>
        public int? WeightRight { get; set; }

        /// <summary>
        /// Gets or sets the distance, in [centimeters], from the next axle center
        /// </summary>
        public int? Spacing { get; set; }

        /// <summary>
        /// Gets or sets the group type number of the axle
        /// </summary>
        public int GroupType { get; set; }

        /// <summary>
        /// Gets or sets the maximum legal axle weight, in [Kg]
        /// </summary>
        public int? MaxAxleWeight { get; set; }
    }
}
