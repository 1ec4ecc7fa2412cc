using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// A diagnostic status; Id keeps the raw number, Desc is filled with the translation of Code.
  /// </summary>
  [Serializable]
  public class StatusUI : CodeUI
  {
    public string Desc { get; set; }

    public string Icon { get; set; }
  }
}
