using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VideoBasedIncidentDetectorParameterSelect : QueryBase<VideoBasedIncidentDetectorParameterDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorParameterSelect"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="mapper">The mapper.</param>
        public VideoBasedIncidentDetectorParameterSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // The shared parameter query is called with 0 as its id. This class has no id of its
            // own to pass, so it reads the parameters of every VBID unit in one call.
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(Omnia.OmniaDeviceType.VbidUnit, 0));
        }
    }
}
