// Stands in for MsgPack-Cli's PolymorphismSchema (the code only ever passes null).
namespace MsgPack.Serialization
{
	public class PolymorphismSchema
	{
	}
}
