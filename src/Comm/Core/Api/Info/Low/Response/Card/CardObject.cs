/*
 * Groups five growth tables from the card part of the low-frequency info reply: parameters, bloom,
 * special training, self training and sales, each held as its own object.
 */
namespace Comm.Core.Api.Info.Low.Response.Card
{
	/// <summary>
	/// Card growth tables, each keyed by rarity.
	/// </summary>
	public class CardObject
	{
		public Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject param { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject bloom { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject specialtraining { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject selftraining { set; get; }
		public Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject sales { set; get; }
	}
}
