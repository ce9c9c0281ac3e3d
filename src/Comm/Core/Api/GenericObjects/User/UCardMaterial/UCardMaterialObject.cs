/*
 * Holds a card_id and the num count held for it.
 */
namespace Comm.Core.Api.GenericObjects.User.UCardMaterial
{
    public class UCardMaterialObject
    {
		public UCardMaterialObject(){}
		public int card_id { get; set; }
		public int num { get; set; }
    }
}
