/*
 * Extends Criteria with a role id and user name; HeimdallService reads RolesId to fetch a single
 * role or to choose the role to delete.
 */
using System.Runtime.Serialization;

namespace Heimdall.Criteria
{
    [DataContract(Namespace = "http://www.ralvetix.com/types/")]
    public class RoleCriteria : Criteria
    {
        private int rolesId;
        private string userName;

        [DataMember]
        public int RolesId
        {
            get { return rolesId; }
            set { rolesId = value; }
        }
        [DataMember]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
    }
}
