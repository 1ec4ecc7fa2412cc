using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  /// <summary>
  /// The status mapping of the StatusFile XML: which status each code sent in a detection unit
  /// status stands for.
  /// </summary>
  public class WellKnownStatusMapping
  {
    [XmlArrayItem("Mapping")]
    public List<StatusMapping> Mappings { get; set; }
  }

  public class StatusMapping
  {
    [XmlAttribute]
    public string Code { get; set; }

    [XmlAttribute]
    public WellKnownDetectionUnitStatusType Status { get; set; }
  }
}
