using System;
using System.IO;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data.Import
{
  public class ImportHelper
  {
    /// <summary>
    /// Reads the status mapping XML; a relative path is taken from the program folder.
    /// </summary>
    public WellKnownStatusMapping ReadStatusMappingFromXml(string file)
    {
      using var stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
      return (WellKnownStatusMapping)new XmlSerializer(typeof(WellKnownStatusMapping)).Deserialize(stream);
    }
  }
}
