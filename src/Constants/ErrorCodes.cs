/*
 * String error codes, each prefixed with "User."; UserManagementException and UserManagementFault
 * both take a string code that these constants can supply.
 */
namespace VELTATIA.TRS.Viewer.UserManagement.Entity.Constants
{
    public static class ErrorCodes
    {
        public const string INVALID_PASSWORD = "User.InvalidPassword";

        public const string INVALID_USER_INFOR = "User.InvalidUserInfor";

        public const string INVALID_DOMAIN = "User.InvalidDomain";

        public const string USER_DEACTIVATE = "User.Deactivate";

        public const string INVALID_DATA = "User.InvalidData";

        public const string USER_NO_PERMISSION = "User.NoPermission";

        public const string SUFFICIENT_LICENSES = "User.SufficientLicenses";
    }
}
