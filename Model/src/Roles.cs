/*
 * Holds a role's numeric id and name as freely settable properties, with no validation.
 */
namespace Model
{
    public class Roles
    {
        int roles_id;
        string name;
        public int RolesId { get => roles_id; set => roles_id = value; }
        public string Name { get => name; set => name = value; }
    }
}
