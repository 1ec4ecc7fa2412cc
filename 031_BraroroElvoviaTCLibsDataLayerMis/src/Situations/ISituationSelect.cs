/*
 * Extends IQuery<SituationDto> with an array of GUID strings as its input.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations
{
    public interface ISituationSelect : IQuery<SituationDto>
    {
        string[] Guids { get; set; }
    }
}
