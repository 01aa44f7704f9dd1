/*
 * Entity Framework context that exposes the Roles set and takes its mapping from
 * RolesConfiguration when the model is built.
 */
using System.Data.Entity;
using Model;

namespace DataAccess {
    public class HeimdallContext : DbContext {
        public DbSet<Roles> Roles { get; set; }

        public HeimdallContext() {
        }

        /// <summary>
        /// The DbContext base treats databaseName as a database name or a connection string name.
        /// </summary>
        public HeimdallContext(string databaseName) : base(databaseName) {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder) {
            modelBuilder.Configurations.Add(new RolesConfiguration());
        }
    }
}
