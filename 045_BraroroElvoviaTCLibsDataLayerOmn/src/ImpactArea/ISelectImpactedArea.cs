using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea
{
    /// <summary>
    /// Query for the impacted area at a longitude and latitude, filtered by area type.
    /// </summary>
    public interface ISelectImpactedArea : IQuery<ImpactedAreaDto>
    {
        /// <summary>
        ///    Longitude value 
        /// </summary>
        double Lon { get; set; }

        /// <summary>
        ///     Latitude value
        /// </summary>
        double Lat { get; set; }

        /// <summary>
        /// Areas Type
        /// </summary>
        string AreaType { get; set; }
    }
}
