/*
 * Data-contract base for faults, carrying only a serialized Message set by the constructor.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.Entity.Exceptions
{
    [DataContract]
    public class BaseFault
    {
        public BaseFault(string message)
        {
            this.Message = message;
        }

        [DataMember]
        public string Message { get; set; }
    }
}
