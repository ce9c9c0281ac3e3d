/*
 * Holds just a chara_id, which reads 0 when unset.
 */
namespace Comm.Core.Api.GenericObjects.User.UChara
{
    public class UCharaObject
    {
		public UCharaObject(){}
		public int chara_id { get; set; }
    }
}
