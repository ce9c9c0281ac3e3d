/*
 * Holds a long cheer_point for one event_id.
 */
namespace Comm.Core.Api.GenericObjects.User.UCheerPoint
{
    public class UCheerPointObject
    {
		public UCheerPointObject(){}
		public int event_id { get; set; }
		public long cheer_point { get; set; }
    }
}
