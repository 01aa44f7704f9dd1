using System.Collections.Generic;

namespace BusinessObjects
{
    /// <summary>
    /// A role as the business rules see it; SetRoles checks it before the role is stored.
    /// </summary>
    public class RolesBo
    {
        public int RolesId { get; set; }
        public string Name { get; set; }
        public List<string> ValidationErrors { get; } = new List<string>();

        public bool Validate()
        {
            ValidationErrors.Clear();
            if (string.IsNullOrEmpty(Name))
                ValidationErrors.Add("A role needs a name.");
            return ValidationErrors.Count == 0;
        }
    }
}
