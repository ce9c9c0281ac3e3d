/*
 * One material entry: an int card id paired with an int count, both 0 when unset.
 */
namespace Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList
{
	public class MaterialCardMaterialListObject
	{
		public MaterialCardMaterialListObject() { }

		public int card_id { get; set; }
		public int num { get; set; }
	}
}
