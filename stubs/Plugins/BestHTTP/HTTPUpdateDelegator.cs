// Stands in for BestHTTP's HTTPUpdateDelegator: a hidden behaviour that hands finished requests to their callbacks each frame.
namespace BestHTTP
{
	internal sealed class HTTPUpdateDelegator : UnityEngine.MonoBehaviour
	{
		private void Update()
		{
			HTTPManager.OnUpdate();
		}
	}
}
