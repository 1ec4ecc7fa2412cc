/*
 * IsCompound reports true only for Contains, StartsWith and EndsWith, the operations whose
 * FilterOperationStaticUI tokens are method calls.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  public static class FilterOperationUIExtensions
  {
    public static bool IsCompound(this FilterOperationUI filter)
    {
      return filter == FilterOperationUI.Contains ||
             filter == FilterOperationUI.StartsWith ||
             filter == FilterOperationUI.EndsWith;
    }
  }
}
