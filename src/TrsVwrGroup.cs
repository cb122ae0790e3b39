/*
 * Serializable user group record that marks itself as ObjectType.Group through UserGroupType.
 */
using System;
using System.Runtime.Serialization;
using VELTATIA.TRS.Viewer.Entity;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public class TrsVwrGroup : IUserGroup
    {
        private int _type = 0;

        /// <summary>
        /// Sets the group type code when the object is built in code; DataContractSerializer does
        /// not run constructors, so a deserialized group takes UserGroupType only from the payload.
        /// </summary>
        public TrsVwrGroup()
        {
            _type = Convert.ToInt32(ObjectType.Group);
        }

        [DataMember]
        public Int64 ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsSystem { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int IsDeleted { get; set; }

        [DataMember]
        public int UserGroupType
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
