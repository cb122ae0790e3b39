/*
 * Data-contract enum separating local users (0) from domain users (1).
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.Entity
{
    [DataContract]
    public enum UserType
    {
        [EnumMember]
        LocalUser = 0,

        [EnumMember]
        DomainUser = 1,
    }
}
