using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    /// <summary>
    /// Query for signal group colour names.
    /// </summary>
    public interface ISignalGroupColorsSelect : IQuery<SignalGoupColorNameDto>
    {
    }
}
