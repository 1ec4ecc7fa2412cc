/*
 * Serializable holder pairing Uid, Code and Desc strings with a Model object and a Type object.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public class AssetUI
  {
    public string Uid { get; set; }

    public string Code { get; set; }

    public string Desc { get; set; }

    public CodeUI Model { get; set; }

    public TypeUI Type { get; set; }
  }
}
