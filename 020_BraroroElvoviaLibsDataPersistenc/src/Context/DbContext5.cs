/*
 * Adds nothing to DbContext0, but EF Core caches a separate model for this type.
 */
namespace Braroro.Elvovia.Libs.DataPersistence.SQLite.Context
{
   internal class DbContext5: DbContext0 { }

}
