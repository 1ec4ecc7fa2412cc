/*
 * Holds a KPI type's name, the only column the type select returns.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
  public class OptimaKpiTypeDto {
    public string Name { get; set; }
  }
}
