namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data
{
  public class DbContextFactory : IDbContextFactory<MVDSContext>
  {
    private static readonly object creating = new object();

    /// <summary>
    /// The schema is created from the context when the database does not exist yet (one task at a
    /// time, as the tasks start together).
    /// </summary>
    public MVDSContext GetDbContext()
    {
      var context = new MVDSContext();
      lock(creating)
      {
        context.Database.EnsureCreated();
      }
      return context;
    }
  }
}
