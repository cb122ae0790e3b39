/*
 * Data-contract fault that adds a serialized string ErrorCode to the message it passes to
 * BaseFault.
 */
using System.Runtime.Serialization;
using VELTATIA.TRS.Viewer.Entity.Exceptions;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity.Exceptions
{
    [DataContract]
    public class UserManagementFault : BaseFault
    {
        public UserManagementFault(string errorCode, string message)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }

        [DataMember]
        public string ErrorCode { get; set; }
    }
}
