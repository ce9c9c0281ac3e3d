/*
 * Request body for self training: one base card by number, material cards by long number, and
 * material items given as card id and count pairs.
 */
using Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList;

namespace Comm.Core.Api.Card.Selftraining.Request
{
	public class Main
	{
		public Main() { }

		public long base_card_no { get; set; }
		public long[] material_card_list { get; set; }
		public Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[] material_card_material_list { get; set; }
	}
}
