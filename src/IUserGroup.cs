/*
 * Identity members shared by users and groups; TrsVwrUser and TrsVwrGroup implement it and repeat
 * the DataMember attributes on their own members.
 */
using System;
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    public interface IUserGroup
    {
        [DataMember]
        Int64 ID { get; set; }

        [DataMember]
        String Name { get; set; }

        [DataMember]
        bool IsSystem { get; set; }
    }
}
