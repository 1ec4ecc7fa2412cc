/*
 * Pairs a Key string with a Dir string; this class restricts neither.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public class SorterUI
  {
    public string Key { get; set; }

    public string Dir { get; set; }
  }
}
