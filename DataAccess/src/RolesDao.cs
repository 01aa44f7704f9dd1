/*
 * Entity Framework implementation of the roles DAO in which each call opens its own context from
 * DataObjectFactory and disposes it on return.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Model;

namespace DataAccess {
    class RolesDao : IRolesDao {
        public List<Roles> GetRoles() {
            using (var ctx = DataObjectFactory.CreateContext()) {
                // ToList runs the query while the context is still open, sorting the roles by
                // Name.
                return ctx.Roles.OrderBy(r => r.Name).ToList();
            }
        }

        public Roles GetRolesById(int roleId) {
            using (var ctx = DataObjectFactory.CreateContext()) {
                // Returns null when no row matches, and throws if more than one matches.
                return ctx.Roles.Where(r => r.RolesId == roleId).SingleOrDefault();
            }
        }

        public void InsertRoles(Roles role) {
            using (var ctx = DataObjectFactory.CreateContext()) {
                ctx.Roles.Add(role);
                ctx.SaveChanges();
            }
        }

        public void UpdateRoles(Roles role) {
            using (var ctx = DataObjectFactory.CreateContext()) {
                ctx.Roles.Attach(role);
                // Attach alone leaves the entity Unchanged, so setting Modified makes SaveChanges
                // write every mapped column.
                ctx.Entry(role).State = EntityState.Modified;
                ctx.SaveChanges();
            }
        }

        public void DeleteRoles(int rolesId) {
            using (var ctx = DataObjectFactory.CreateContext()) {
                var role = ctx.Roles.Where(r => r.RolesId == rolesId).SingleOrDefault();
                // An unknown id is skipped silently, so SaveChanges then has nothing to write.
                if (role != null)
                    ctx.Roles.Remove(role);
                ctx.SaveChanges();
            }
        }
    }
}
