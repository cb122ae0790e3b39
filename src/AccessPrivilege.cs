/*
 * Serializable access records: ModulePrivilege pairs a key and five boolean flags with a Privilege
 * object, and ObjectAccess ties a user, a product and an object to a long privilege mask, exposing
 * the object's kind both as an ObjectType and as its integer code.
 */
using System;
using System.Runtime.Serialization;
using VELTATIA.TRS.Viewer.Entity;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public class ModulePrivilege
    {
        [DataMember]
        public long key { get; set; }

        [DataMember]
        public bool M1 { get; set; }

        [DataMember]
        public bool M2 { get; set; }

        [DataMember]
        public bool M3 { get; set; }

        [DataMember]
        public bool M4 { get; set; }

        [DataMember]
        public bool M5 { get; set; }

        [DataMember]
        public Privilege Privilege { get; set; }
    }

    [DataContract]
    public class ObjectAccess
    {
        [DataMember]
        private long _key = 0;

        [DataMember]
        public ObjectType Type { get; private set; }

        /// <summary>
        /// TypeCode is the only public way to set Type; Enum.ToObject accepts any int, so setting 7
        /// yields (ObjectType)7 even when no member has that value.
        /// </summary>
        [DataMember]
        public int TypeCode
        {
            get { return Convert.ToInt32(Type); }
            set { Type = (ObjectType) Enum.ToObject(typeof (ObjectType), value); }
        }

        [DataMember]
        public long ObjectKey { get; set; }

        [DataMember]
        public long Privilege { get; set; }

        [DataMember]
        public long UserKey { get; set; }

        [DataMember]
        public int ProductKey { get; set; }

        [DataMember]
        public long Key
        {
            get => _key;
            set => _key = value;
        }
    }
}
