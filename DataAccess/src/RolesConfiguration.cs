/*
 * Maps the Roles entity to the Roles table, keyed on RolesId, whose value the database generates
 * as an identity on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DataAccess {
    public class RolesConfiguration : EntityTypeConfiguration<Roles> {
        public RolesConfiguration() {
            ToTable("Roles");
            HasKey(r => r.RolesId);
            Property(r => r.RolesId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
