/*
 * Turns a list of situation GUIDs into SituationRecord objects. It runs the injected
 * SituationSelect with its Guids filter set, then maps each SituationDto through the mapper
 * resolver. Both dependencies are checked for null in the constructor.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataLayer.Situation;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations
{
    public class SituationProvider : ISituationProvider
    {
        private readonly ISituationSelect situationSelect;
        private readonly IMapperResolver mapper;
        public SituationProvider(ISituationSelect situationSelect, IMapperResolver mapper)
        {
            this.situationSelect = situationSelect ?? throw new ArgumentNullException(nameof(situationSelect));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }
        public IEnumerable<SituationRecord> Select(string[] guids)
        {
            // The lambda assigns Guids on the query before it runs. Mapping to SituationRecord is
            // deferred, so it happens, and repeats, each time the result is enumerated.
            var result = situationSelect
                .Execute(q => ((ISituationSelect)q).Guids = guids)
                .Select(x => mapper.Map<SituationRecord>(x));
            return result;
        }
    }
}
