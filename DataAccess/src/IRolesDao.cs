/*
 * Create, read, update and delete contract for Roles entities, with an integer id as the key.
 */
using System.Collections.Generic;
using Model;

namespace DataAccess {
    public interface IRolesDao {
        List<Roles> GetRoles();

        Roles GetRolesById(int roleId);

        void InsertRoles(Roles role);

        void UpdateRoles(Roles role);

        void DeleteRoles(int rolesId);
    }
}
