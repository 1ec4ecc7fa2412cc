/*
 * Holds the database key that switches on and targets the Neo data layer.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo
{
	public static class Constants
	{
		public const string Database = "Neo";
	}
}
