/*
 * Declares the WCF contract for role queries and changes; sessions are required, matching the
 * service's per-session instances.
 */
using System.ServiceModel;
using Heimdall.Messages;

namespace Heimdall
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IHeimdallService
    {
        #region Roles

        [OperationContract]
        RoleResponse GetRoles(RoleRequest request);
        [OperationContract]
        RoleResponse SetRoles(RoleRequest request);

        #endregion




    }
}
