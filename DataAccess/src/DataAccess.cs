/*
 * Static entry point that hands out the roles DAO from one factory created at type initialization.
 */
namespace DataAccess {
    public static class DataAccess {
        private static readonly IDaoFactory factory = new DaoFactory();

        public static IRolesDao RoleDao
        {
            get { return factory.RoleDao; }
        }
    }
}
