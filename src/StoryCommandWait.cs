/// <summary>
/// Pauses the script. DoCommand parses mArg6 with the invariant culture and halves it, so "3" keeps
/// Wait returning 1 while the summed AppTime.deltaTime stays below 1.5.
/// </summary>
public class StoryCommandWait : StoryCommandBase {
    private float m_waitTime;
    private float m_waitdeltaTime;

    public StoryCommandWait(StoryScenarioData data) : base(data) {
    }

    public override sbyte Wait() {
        this.m_waitdeltaTime += AppTime.deltaTime;
        if (this.m_waitdeltaTime < this.m_waitTime) {
            return 1;
        }

        return 0;
    }

    public override void DoCommand() {

        m_waitdeltaTime = 0f;
        m_waitTime = float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
		m_waitTime /= 2f;
    }

}
