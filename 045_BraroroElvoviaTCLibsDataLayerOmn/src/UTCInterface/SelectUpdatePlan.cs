/*
 * Calls the stored procedure PL_UpdateRoadsideUnitPlans on the Omnia database and maps each
 * returned row to an UpdatePlanDtoResult. Callers must fill the plan properties and the Stages
 * table before Execute, because the parameters are read from them only when the query text is
 * built.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using System;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Implements query for update plan
    /// </summary>
    public class SelectUpdatePlan : QueryBase<UpdatePlanDtoResult>, ISelectUpdatePlan
    {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of <see cref="SelectUpdatePlan"/> class.
    /// </summary>
    /// <param name="link">Reference to database link.</param>  
    /// <param name="mapper">Reference to mapper.</param>  
    public SelectUpdatePlan(ISqlServerLink link, IMapperResolver mapper)
        : base(link, mapper)
    {
        this.link.Database = "Omnia";
    }
    #endregion

    #region methods

    /// <inheritdoc />
    protected override string GetExecuteQuery()
    {
        // With the stored procedure command type, the string returned below is the procedure name,
        // not SQL text.
        link.CommandType = CommandType.StoredProcedure;
        link.AddParameter("@controllerGUID", ControllerGUID);
        link.AddParameter("@planGUID", PlanGUID);
        link.AddParameter("@planMode", PlanMode );
        link.AddParameter("@planType", PlanType);
        link.AddParameter("@cycleLength", CycleLength);
        link.AddParameter("@cycleOffset", CycleOffset);
        // Blank or whitespace-only values also become DBNull, not only null.
        link.AddParameter("@maxDynamic", string.IsNullOrWhiteSpace(MaxDynamic) ? DBNull.Value : (object)MaxDynamic); // maxDynamic can be null
        link.AddParameter("@customizable", Customizable);
        // Stages is sent as a table-valued parameter, so the DataTable's columns must match the
        // procedure's table type in order.
        link.AddParameter("@stages", Stages, ParameterDirection.Input, SqlDbType.Structured);
        return "PL_UpdateRoadsideUnitPlans";
    }
    #endregion

    /// <summary>
    /// Every plan value except Stages is passed as a string; no conversion happens in this class.
    /// </summary>
    public string ControllerGUID { get; set; }
    public string PlanGUID { get; set; }
    public string PlanMode { get; set; }
    public string PlanType { get; set; }
    public string CycleLength { get; set; }
    public string CycleOffset { get; set; }
    public string MaxDynamic { get; set; }
    public string Customizable { get; set; }
    public DataTable Stages { get; set; }
    }
}
