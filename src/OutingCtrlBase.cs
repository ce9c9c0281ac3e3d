/// <summary>
/// Empty base with virtual OnAwake and OnInit hooks to override.
/// </summary>
public class OutingCtrlBase
{
    public virtual void OnAwake() { }
    public virtual void OnInit() { }
}
