/*
 * Holds the alignment-status DTO and two SQL Server commands on the Omnia database: a delete by
 * AlignmentStatusId and a single-row insert. Each command overrides GetExecuteQuery, which adds
 * its parameters to the shared link and returns SQL text that names those parameters, so
 * CommandBase runs the text with the parameters bound. Parameters are added inside the same call
 * that returns the text, which keeps the two in step.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EamsGisAlignmentStatusDeleteByAlignmentStatusId
        : CommandBase<EamsGisAlignmentStatusDto>, IDeleteCommand<EamsGisAlignmentStatusDto>
    {
        public EamsGisAlignmentStatusDeleteByAlignmentStatusId(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Deletes every row carrying the given id; an id with no matching row affects no rows.
        /// </summary>
        protected override string GetExecuteQuery(EamsGisAlignmentStatusDto dto)
        {
            link.AddParameter("@AlignmentStatusId", dto.AlignmentStatusId, SqlDbType.Int);

            return $@"DELETE FROM D_EamsGisAlignmentStatus WHERE AlignmentStatusId = @AlignmentStatusId";
        }
    }
    #region Cammand

    /// <summary>
    /// One alignment-status record: a device type, a StatusTime, and per-category asset counts.
    /// AlignmentStatusId is the key used by select, update and delete. CreatedAt is nullable, so a
    /// record may have no creation time.
    /// </summary>
    public class EamsGisAlignmentStatusDto
    {
        public int AlignmentStatusId { get; set; }
        public DateTime StatusTime { get; set; }
        public string DeviceType { get; set; }
        public int TotalOmniaAssets { get; set; }
        public int TotalEamsGisAsset { get; set; }
        public int AssetToBeChecked { get; set; }
        public int GisOnly { get; set; }
        public int Linked { get; set; }
        public int Lost { get; set; }
        public int Mismatch { get; set; }
        public int MultiMatch { get; set; }
        public int RMCSSOnly { get; set; }
        public DateTime? CreatedAt { get; set; }
    }

    public class EamsGisAlignmentStatusInsert
     : CommandBase<EamsGisAlignmentStatusDto>, IEamsGisAlignmentStatusInsert<EamsGisAlignmentStatusDto>
    {
        public EamsGisAlignmentStatusInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Exposes CommandBase.Execute under the signature that IEamsGisAlignmentStatusInsert
        /// requires, with nothing added.
        /// </summary>
        public bool Execute(EamsGisAlignmentStatusDto dto)
        {
            return base.Execute(dto);
        }

        /// <summary>
        /// AlignmentStatusId is left out of the column list, so any id set on the DTO is ignored on
        /// insert.
        /// </summary>
        protected override string GetExecuteQuery(EamsGisAlignmentStatusDto dto)
        {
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


            // Each VALUES placeholder lines up by position with the column list above, so adding a
            // column means adding a parameter, a column name and a placeholder in the same order.
            return $@"
                INSERT INTO D_EamsGisAlignmentStatus (
                    [StatusTime],
                    [DeviceType],
                    [TotalOmniaAssets],
                    [TotalEamsGisAsset],
                    [AssetToBeChecked],
                    [GisOnly],
                    [Linked],
                    [Lost],
                    [Mismatch],
                    [MultiMatch],
                    [RMCSSOnly],
                    [CreatedAt]
                    )
                VALUES (
                    @StatusTime,
                    @DeviceType,
                    @TotalOmniaAssets,
                    @TotalEamsGisAsset,
                    @AssetToBeChecked,
                    @GisOnly,
                    @Linked,
                    @Lost,
                    @Mismatch,
                    @MultiMatch,
                    @RMCSSOnly,
                    @CreatedAt
                );
            ";
        }
    }

    #endregion
}
