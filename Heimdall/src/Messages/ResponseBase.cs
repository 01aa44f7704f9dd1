/*
 * Fields shared by every response: text for validation or error messages, a row count, and the
 * build number of the executing assembly.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Heimdall.Messages
{
    [DataContract(Namespace = "http://www.ralvetix.com/types/")]
    public class ResponseBase
    {
        [DataMember]
        public string Message;
        
        [DataMember]
        public int RowsAffected = 0;

        [DataMember]
        public string Build = Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
    }
}
