/*
 * Single-bit flags on bits 48 through 62 (ReadLink is bit 48 and OwnershipAnnotation is bit 62),
 * so they fit only a long mask and stay clear of the sign bit.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public enum VLMPrivileges : long
    {
        [EnumMember]
        ReadLink = 0x1000000000000,

        [EnumMember]
        WriteLink = 0x2000000000000,

        [EnumMember]
        DeleteLink = 0x4000000000000,

        [EnumMember]
        LockUnlockLink = 0x8000000000000,

        [EnumMember]
        ReadBookmark = 0x10000000000000,

        [EnumMember]
        WriteBookmark = 0x20000000000000,

        [EnumMember]
        ReconcileMigrate = 0x40000000000000,

        [EnumMember]
        DocumentStateManager = 0x80000000000000,

        [EnumMember]
        GenericLink = 0x100000000000000,

        [EnumMember]
        VlmUserManagement = 0x200000000000000,

        /// <summary>
        /// Declaration order differs from bit order here: VlmPasswordSetting is bit 59, while
        /// ViewAllAnnotation, declared after it, is bit 58.
        /// </summary>
        [EnumMember]
        VlmPasswordSetting = 0x800000000000000,

        [EnumMember]
        ViewAllAnnotation = 0x400000000000000,

        [EnumMember]
        ReadAnnotation = 0x1000000000000000,

        [EnumMember]
        WriteAnnotation = 0x2000000000000000,

        [EnumMember]
        OwnershipAnnotation = 0x4000000000000000
    }
}
