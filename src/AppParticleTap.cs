/// <summary>
/// タップエフェクト再生: played where a finger touches, as the drag effect is.
/// </summary>
public class AppParticleTap : AppParticleDrag
{
}
