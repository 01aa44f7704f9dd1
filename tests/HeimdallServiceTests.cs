/*
 * Drives HeimdallService's GetRoles and SetRoles with RoleRequest objects, as a client would, and
 * checks the replies by their Message, Roles and Role fields. xUnit builds a new instance of the
 * class for each test, so the constructor's reset runs before every test. Set and Get fill only
 * the request fields a case needs, and the criteria id defaults to 0. Create requires a null
 * Message, which the tests treat as success.
 */
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using Heimdall;
using Heimdall.Criteria;
using Heimdall.Messages;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test calls HeimdallService as the host does, on a fresh database file made from the
    /// shipped schema at the path that the host's App.config names.
    /// </summary>
    public class HeimdallServiceTests
    {
        private readonly HeimdallService service = new HeimdallService();

        public HeimdallServiceTests()
        {
            var settings = ConfigurationManager.ConnectionStrings["Heimdall"];
            // File.Delete does nothing when the file is absent, so the first run needs no
            // database; the connection string must hold a Data Source key, or the builder's
            // indexer throws.
            File.Delete(new DbConnectionStringBuilder { ConnectionString = settings.ConnectionString }["Data Source"].ToString());
            using (var connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                var command = connection.CreateCommand();
                // schema.sql is resolved against the current directory and runs as a single
                // command.
                command.CommandText = File.ReadAllText("schema.sql");
                command.ExecuteNonQuery();
            }
        }

        private RoleResponse Set(string action, Roles role, int rolesId = 0)
        {
            return service.SetRoles(new RoleRequest { Action = action, Role = role, Criteria = new RoleCriteria { RolesId = rolesId } });
        }

        private RoleResponse Get(string loadOption, int rolesId = 0)
        {
            return service.GetRoles(new RoleRequest { LoadOptions = new[] { loadOption }, Criteria = new RoleCriteria { RolesId = rolesId } });
        }

        private Roles Create(string name)
        {
            var role = new Roles { Name = name };
            // Returning the same object lets callers read the RolesId that SetRoles is expected to
            // write back on create, as CreateStoresTheRoleUnderItsNewId checks.
            Assert.Null(Set("Create", role).Message);
            return role;
        }

        [Fact]
        public void GetRolesListsRolesInNameOrder()
        {
            Create("Zeta");
            Create("Alpha");
            // Zeta is created first, so the result Alpha, Zeta shows ordering by name rather than
            // by insertion.
            Assert.Equal(new[] { "Alpha", "Zeta" }, Get("Roles").Roles.Select(r => r.Name));
        }

        [Fact]
        public void GetRoleReadsTheRoleWithTheCriteriaId()
        {
            var admin = Create("Admin");
            // A second role makes sure the Role option selects by the criteria id rather than
            // returning the only row.
            Create("User");
            Assert.Equal("Admin", Get("Role", admin.RolesId).Role.Name);
        }

        [Fact]
        public void CreateStoresTheRoleUnderItsNewId()
        {
            var role = Create("Admin");
            var stored = Assert.Single(Get("Roles").Roles);
            Assert.Equal(role.RolesId, stored.RolesId);
            Assert.Equal("Admin", stored.Name);
        }

        [Fact]
        public void UpdateRenamesTheRole()
        {
            var role = Create("Admin");
            Assert.Null(Set("Update", new Roles { RolesId = role.RolesId, Name = "Owner" }).Message);
            Assert.Equal("Owner", Get("Role", role.RolesId).Role.Name);
        }

        [Fact]
        public void DeleteRemovesTheRole()
        {
            var role = Create("Admin");
            Assert.Null(Set("Delete", null, role.RolesId).Message);
            Assert.Null(Get("Role", role.RolesId).Role);
            // A repeated delete of the same id must also answer with no message, so deleting a
            // missing role is not an error.
            Assert.Null(Set("Delete", null, role.RolesId).Message);
        }

        [Fact]
        public void SetRolesAnswersErrorsInMessage()
        {
            Assert.NotNull(Set("Create", new Roles { Name = "" }).Message);
            // The empty list shows that the rejected create stored nothing.
            Assert.Empty(Get("Roles").Roles);
        }
    }
}
