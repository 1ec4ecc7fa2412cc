/*
 * Holds Skip and Take as plain ints, each zero unless set.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public class SelectUI
  {
    public int Skip { get; set; }

    public int Take { get; set; }
  }
}
