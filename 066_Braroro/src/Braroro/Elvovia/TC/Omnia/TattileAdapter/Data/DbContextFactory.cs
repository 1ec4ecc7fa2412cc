using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
        /// <summary>
        /// Database context factory implementation.
        /// </summary>
        public class DbContextFactory : IDbContextFactory<TattileContext>
        {
            /// <summary>
            /// Creates instance of database context.
            /// </summary>
            /// <returns>Instance of TattileContext.</returns>
            /// <remarks>No need for lazy injection since creation of database context is cheap operation.</remarks>
            public TattileContext GetDbContext()
            {
                // A new context is built on every call, and the caller owns it and must dispose
                // it.
                var context = new TattileContext();
                // EnsureCreated builds the schema only when the database does not exist. A
                // database that already exists is never altered, so later model changes do not
                // reach it this way.
                context.Database.EnsureCreated();
                return context;
            }
        }
}
