/*
 * Data source counterpart of IEAMSAgent with the same members; the insert and update argument is
 * named serviceRequest here, though its type is the alignment status model.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EAMS
{
    public interface IEAMSProvider
    {        

        bool Insert(EamsGisAlignmentStatusModel serviceRequest);

        bool Update(EamsGisAlignmentStatusModel serviceRequest);        

        IEnumerable<EamsGisAlignmentStatusModel> Select(int AlignmentStatusId);

        IEnumerable<EamsGisAlignmentStatusModel> SelectWhere(string whereClause);
        
        bool DeleteByAlignmentStatusId(int AlignmentStatusId);

        IEnumerable<EamsGisAssetIncidentIdModel> SelectAssetIncidentID();
    }
}
