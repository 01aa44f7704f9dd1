/*
 * Each read of RoleDao builds a new RolesDao; instances are never reused.
 */
namespace DataAccess {
    public class DaoFactory : IDaoFactory {
        public IRolesDao RoleDao
        {
            get { return new RolesDao(); }
        }
    }
}
