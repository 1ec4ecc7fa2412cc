/*
 * Holds one template parameter's ids, label, key, type text and visibility and editability flags
 * as plain settable properties, with no checks or behavior.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
  public class TemplateParameter
  {
    public int Id { get; set; }
    public int TemplateId { get; set; }
    public string ParameterLabel { get; set; }
    public string ParameterKey { get; set; }
    /// <summary>
    /// A free string; nothing here limits which values it may take.
    /// </summary>
    public string ParameterType { get; set; }
    public bool IsVisible { get; set; }
    public bool IsSystem { get; set; }
    public bool IsUserEditable { get; set; }
    public bool IsShowInReports { get; set; }
    public bool IsSystemEditable { get; set; }
  }
}
