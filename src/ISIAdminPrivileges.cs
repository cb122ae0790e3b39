/*
 * Long-backed single-bit flags; several sit above bit 31 (AddModifyUserGroup is bit 32 and
 * ManageUserAccess is bit 45), so they need the long base type and a long mask.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public enum ISIAdminPrivileges : long
    {
        [EnumMember]
        AddModifyUserGroup = 0x100000000,

        [EnumMember]
        DeleteUserGroup = 0x20000000000,

        [EnumMember]
        ManageUserAccess = 0x200000000000,

        [EnumMember]
        PasswordSettings = 0x800000000,

        [EnumMember]
        CommentConfiguration = 0x20,

        [EnumMember]
        DownloadFiles = 0x100000000000,

        [EnumMember]
        RFM = 0x40000
    }
}
