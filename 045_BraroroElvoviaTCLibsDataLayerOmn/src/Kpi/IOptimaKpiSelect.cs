namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    using Braroro.Elvovia.TC.Libs.DataAccess;

    /// <summary>
    /// Optima KPI data select interface.
    /// </summary>
    public interface IOptimaKpiSelect : IQuery<OptimaKpiDto>
    {
        /// <summary>
        /// Gets or sets subsystems guids for select.
        /// </summary>
        string[] Guids { get; set; }
    }
}
