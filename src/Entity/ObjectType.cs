/*
 * Serializable kind of principal: User is 0, Group is 1.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.Entity
{
    [DataContract]
    public enum ObjectType
    {
        [EnumMember]
        User = 0,

        [EnumMember]
        Group = 1,
    }
}
