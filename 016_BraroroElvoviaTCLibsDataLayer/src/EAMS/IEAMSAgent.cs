/*
 * Manages EAMS GIS alignment status records: insert, update, select or delete by alignment status
 * id, select by a where clause string, and list asset incident ids. Writes return bool.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EAMS
{
    public interface IEAMSAgent
    {       

        bool Insert(EamsGisAlignmentStatusModel EamsGisAlignmentStatus);

        bool Update(EamsGisAlignmentStatusModel EamsGisAlignmentStatus);        

        IEnumerable<EamsGisAlignmentStatusModel> Select(int AlignmentStatusId);

        IEnumerable<EamsGisAlignmentStatusModel> SelectWhere(string whereClause);
        
        bool DeleteByAlignmentStatusId(int AlignmentStatusId);

        IEnumerable<EamsGisAssetIncidentIdModel> SelectAssetIncidentID();
    }
}
