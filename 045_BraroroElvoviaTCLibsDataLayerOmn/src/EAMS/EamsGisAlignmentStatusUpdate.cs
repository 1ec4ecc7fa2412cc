/*
 * Overwrites every data column of one alignment-status row, found by AlignmentStatusId, with the
 * DTO's values in the Omnia database. It uses the same parameter-then-text pattern as the insert
 * and delete commands.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EamsGisAlignmentStatusUpdate : CommandBase<EamsGisAlignmentStatusDto>,
IUpdateCommand<EamsGisAlignmentStatusDto>
    {
        public EamsGisAlignmentStatusUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }
        /// <summary>
        /// Every non-key column is set from the DTO, so fields the caller left unset are written as
        /// their defaults, such as 0 or null, instead of keeping the stored values. A caller that
        /// changes one field should therefore load the full row first.
        /// </summary>
        protected override string GetExecuteQuery(EamsGisAlignmentStatusDto dto)
        {
            // Parameters are matched to placeholders by name, so the order of these AddParameter
            // calls does not affect the statement.
            link.AddParameter("@AlignmentStatusId", dto.AlignmentStatusId, SqlDbType.Int);
            link.AddParameter("@StatusTime", dto.StatusTime, SqlDbType.DateTime);
            link.AddParameter("@DeviceType", dto.DeviceType, SqlDbType.NVarChar);
            link.AddParameter("@TotalOmniaAssets", dto.TotalOmniaAssets, SqlDbType.Int);
            link.AddParameter("@TotalEamsGisAsset", dto.TotalEamsGisAsset, SqlDbType.Int);
            link.AddParameter("@AssetToBeChecked", dto.AssetToBeChecked, SqlDbType.Int);
            link.AddParameter("@GisOnly", dto.GisOnly, SqlDbType.Int);
            link.AddParameter("@Linked", dto.Linked, SqlDbType.Int);
            link.AddParameter("@Lost", dto.Lost, SqlDbType.Int);
            link.AddParameter("@Mismatch", dto.Mismatch, SqlDbType.Int);
            link.AddParameter("@MultiMatch", dto.MultiMatch, SqlDbType.Int);
            link.AddParameter("@RMCSSOnly", dto.RMCSSOnly, SqlDbType.Int);
            link.AddParameter("@CreatedAt", dto.CreatedAt, SqlDbType.DateTime);
            link.AddParameter("@IncidentId", dto.CreatedAt, SqlDbType.DateTime);

            // The WHERE clause limits the update to one key; an id with no matching row updates
            // nothing.
            return $@"
                UPDATE D_EamsGisAlignmentStatus SET
                    StatusTime = @StatusTime,
                    DeviceType=@DeviceType,
                    TotalOmniaAssets=@TotalOmniaAssets,
                    TotalEamsGisAsset=@TotalEamsGisAsset,
                    AssetToBeChecked=@AssetToBeChecked,
                    GisOnly=@GisOnly,
                    Linked=@Linked,
                    Lost=@Lost,
                    Mismatch=@Mismatch,
                    MultiMatch=@MultiMatch,
                    RMCSSOnly=@RMCSSOnly,
                    CreatedAt=@CreatedAt
                WHERE AlignmentStatusId = @AlignmentStatusId;
            ";

        }
    }
}
