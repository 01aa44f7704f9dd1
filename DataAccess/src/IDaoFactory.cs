/*
 * Abstracts how callers get DAO instances, here only the roles DAO.
 */
namespace DataAccess {
    public interface IDaoFactory {
        IRolesDao RoleDao { get; }
    }
}
