/*
 * IsTemporalType returns true for DateTime, Date and Time, and false for String, Numeric and
 * Boolean.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  public static class FilterTypeUIExtensions
  {
    public static bool IsTemporalType(this FilterTypeUI value)
    {
      return value == FilterTypeUI.DateTime ||
             value == FilterTypeUI.Date ||
             value == FilterTypeUI.Time;
    }
  }
}
