/*
 * Holds one cross backstage entry that names two cards, cross_card_id1 and cross_card_id2, plus an
 * op_date string.
 */
namespace Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage
{
    public class MStoryCrossBackstageObject
    {
		public MStoryCrossBackstageObject(){}
		public int cross_backstage_id { get; set; }
		public int cross_backstage_name_id { get; set; }
		public int cross_card_id1 { get; set; }
		public int cross_card_id2 { get; set; }
		public string op_date { get; set; }
    }
}
