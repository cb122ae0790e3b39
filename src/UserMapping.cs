/*
 * Serializable record that links a user key to a Dms and a Volume, holding the mapped user name
 * and an encrypted password for that link; TrsVwrUser.DmsMappings holds a list of these.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public class UserMapping
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public long UserKey { get; set; }

        [DataMember]
        public string Dms { get; set; }

        [DataMember]
        public string Volume { get; set; }

        [DataMember]
        public string MappedUserName { get; set; }

        [DataMember]
        public string EncryptedPassword { get; set; }
    }
}
