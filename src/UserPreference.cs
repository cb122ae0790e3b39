/*
 * Name-value preference row tied to a user key; values are plain strings, and TrsVwrUserProfile
 * keeps a list of these.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public class UserPreference
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long UserKey { get; set; }

        [DataMember]
        public string ConfigName { get; set; }

        [DataMember]
        public string ConfigValue { get; set; }
    }
}
