/*
 * Fields shared by every request message: client, token, version and request identifiers, plus
 * LoadOptions and Action, which choose what an operation loads or does.
 */
using System.Runtime.Serialization;

namespace Heimdall.Messages
{
    [DataContract(Namespace = "http://www.ralvetix.com/types/")]
    public class RequestBase
    {
        [DataMember]
        public string ClientTag;

        [DataMember]
        public string AccessToken;

        [DataMember]
        public string Version;

        [DataMember]
        public string RequestId;

        [DataMember]
        public string[] LoadOptions;

        [DataMember]
        public string Action;
    }
}
