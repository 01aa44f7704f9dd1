/*
 * Role operation input: Criteria identifies the role to load or delete, and Role carries the role
 * to create or update.
 */
using System.Runtime.Serialization;
using Heimdall.Criteria;
using Model;


namespace Heimdall.Messages
{
    [DataContract(Namespace = "http://www.RalveTix.com/types/")]
    public class RoleRequest : RequestBase
    {
        [DataMember]
        public RoleCriteria Criteria;

        [DataMember]
        public Roles Role;
    }
}
