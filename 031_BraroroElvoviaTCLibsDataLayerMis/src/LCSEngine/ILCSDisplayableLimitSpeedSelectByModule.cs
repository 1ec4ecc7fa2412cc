/*
 * Query interface that LCSEngineProvider resolves for its by-module read of displayable limit
 * speeds.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface ILCSDisplayableLimitSpeedSelectByModule : IQuery<LCSDisplayableLimitSpeed>
    {
    }
}
