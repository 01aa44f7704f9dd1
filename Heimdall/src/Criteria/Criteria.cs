/*
 * Serializable base for query criteria, holding a sort expression that derived criteria types such
 * as RoleCriteria inherit.
 */
using System.Runtime.Serialization;

namespace Heimdall.Criteria
{
    [DataContract(Namespace = "http://www.ralvetix.com/types/")]
    public class Criteria
    {
        private string sortExpression;

        [DataMember]
        public string SortExpression
        {
            get { return this.sortExpression; }
            set { this.sortExpression = value; }
        }
    }
}
