using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// A coded record (id and code) as shown to the user interface.
  /// </summary>
  [Serializable]
  public class CodeUI
  {
    public string Id { get; set; }

    public string Code { get; set; }
  }
}
