/*
 * Pairs a bloom_group_id with its intimacy value.
 */
namespace Comm.Core.Api.GenericObjects.User.UCardIntimacy
{
    public class UCardIntimacyObject
    {
		public UCardIntimacyObject(){}
		public int bloom_group_id { get; set; }
		public int intimacy { get; set; }
    }
}
