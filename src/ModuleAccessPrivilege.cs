/*
 * Single-bit read flags on every second bit, from bit 0 (M1Read) to bit 8 (M5Read), which leaves
 * bits 1, 3, 5 and 7 unused in this enum.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public enum ModuleAccessPrivilege : long
    {
        [EnumMember]
        M1Read = 0x1,

        [EnumMember]
        M2Read = 0x4,

        [EnumMember]
        M3Read = 0x10,

        [EnumMember]
        M4Read = 0x40,

        [EnumMember]
        M5Read = 0x100,
    }
}
