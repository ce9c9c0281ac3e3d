/*
 * Holds one owned card: a long card_no, the card_id, level and star data, specialtraining and a
 * favorite_flag.
 */
namespace Comm.Core.Api.GenericObjects.User.UCard
{
    public class UCardObject
    {
		public UCardObject(){}
		public long card_no { get; set; }
		public int card_id { get; set; }
		/// <summary>
		/// card_exp is unsigned, while star_exp is a signed int.
		/// </summary>
		public uint card_exp { get; set; }
		public int card_level { get; set; }
		public int star_level { get; set; }
		public int star_exp { get; set; }
		public int specialtraining { get; set; }
		public int favorite_flag { get; set; }
    }
}
