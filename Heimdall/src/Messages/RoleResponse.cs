/*
 * Role operation output: Roles holds the full list and Role a single lookup, each filled only when
 * requested.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Model;


namespace Heimdall.Messages
{
    [DataContract(Namespace = "http://www.RalveTix.com/types/")]
    public class RoleResponse : ResponseBase
    {
        [DataMember]
        public IList<Roles> Roles;

        [DataMember]
        public Roles Role;
    }
}
