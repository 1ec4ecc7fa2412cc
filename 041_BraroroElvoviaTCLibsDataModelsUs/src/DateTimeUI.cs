/*
 * Keeps a DateTime Value beside its Formatted string; nothing here keeps the two in step.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public class DateTimeUI
  {
    [DataMember]
    public DateTime Value { get; set; }

    [DataMember]
    public string Formatted { get; set; }
  }
}
