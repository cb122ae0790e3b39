/*
 * Data-contract class with no members, so it serializes with no content.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.Entity
{
    [DataContract]
    public class Privilege
    {
    }
}
