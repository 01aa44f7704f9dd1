/*
 * Serves role lookup and maintenance as a per-session WCF service and hands storage to a shared
 * role data-access object. GetRoles fills a RoleResponse according to the names in LoadOptions.
 * SetRoles maps the incoming Roles model to a RolesBo for validation, then calls the insert,
 * update or delete method chosen by Action. Validation and exception text goes back in the
 * response's Message field rather than as a fault.
 */
using System;
using System.Linq;
using AutoMapper;
using BusinessObjects;
using DataAccess;
using System.ServiceModel;
using Heimdall.Messages;
using Model;

namespace Heimdall
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class HeimdallService : IHeimdallService
    {
        /// <summary>
        /// Static, so every session instance shares this one data-access object.
        /// </summary>
        private static readonly IRolesDao _roleDao = DataAccess.DataAccess.RoleDao;

        #region Roles services

        /// <summary>
        ///     Gets Roles as per supplied criteria and loadOptions
        /// </summary>
        /// <param name="request">RoleRequest containing Credentials and specific values for processing</param>
        /// <returns>Response containing the specified loaded objects</returns>
        public RoleResponse GetRoles(RoleRequest request)
        {
            var response = new RoleResponse();

            // The two options are independent and matched case-sensitively: passing both "Roles"
            // and "Role" fills the list and the single role, while null or unmatched options
            // return an empty response.
            if (request.LoadOptions != null && request.LoadOptions.Contains("Roles"))
            {
                response.Roles = _roleDao.GetRoles();
            }

            if (request.LoadOptions != null && request.LoadOptions.Contains("Role"))
            {
                // Requires request.Criteria to be set, since its RolesId selects the role.
                response.Role = _roleDao.GetRolesById(request.Criteria.RolesId);
            }

            return response;
        }

        /// <summary>
        ///     Sets Roles as per supplied object and action
        /// </summary>
        /// <param name="request">RoleRequest containing Credentials and specific values for processing</param>
        /// <returns>Response containing the process result</returns>
        public RoleResponse SetRoles(RoleRequest request)
        {
            var response = new RoleResponse();

            try
            {
                // The mapped RolesBo is used only for validation; the data layer receives the
                // original request.Role.
                var mapper = new MapperConfiguration(cfg => cfg.CreateMap<Roles, RolesBo>()).CreateMapper();
                var roleBo = mapper.Map<Roles, RolesBo>(request.Role);

                // Delete skips validation because it uses only Criteria.RolesId, not the role's
                // fields.
                if (request.Action != "Delete")
                {
                    if (!roleBo.Validate())
                    {
                        // Each error is appended with a trailing newline, and storage is not
                        // touched.
                        foreach(string error in roleBo.ValidationErrors)
                            response.Message = response.Message + error + System.Environment.NewLine;
                        return response;
                    }
                }

                // Any other Action passes validation and returns an empty response without a
                // storage call.
                if(request.Action =="Create")
                {
                  _roleDao.InsertRoles(request.Role);
                }else if(request.Action =="Update")
                {
                    _roleDao.UpdateRoles(request.Role);
                } else if(request.Action == "Delete")
                {
                    _roleDao.DeleteRoles(request.Criteria.RolesId);
                }

                return response;
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                return response;
            }
        }
        #endregion

    }
}
