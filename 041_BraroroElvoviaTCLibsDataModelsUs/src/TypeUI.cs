using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// An asset type; Desc is filled with the translation of Code.
  /// </summary>
  [Serializable]
  public class TypeUI : CodeUI
  {
    public string Desc { get; set; }

    public string Icon { get; set; }
  }
}
