/*
 * Declares a read of SituationRecord items for an array of GUID strings.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Situation
{
    public interface ISituationAgent
    {
        IEnumerable<SituationRecord> Select(
            string[] guid            
            );
    }
}
