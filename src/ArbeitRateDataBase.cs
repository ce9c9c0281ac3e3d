/// <summary>
/// Serializable holder for one float rate, so it can be stored in data assets.
/// </summary>
[System.Serializable]
public class ArbeitRateDataBase {
    public float rate;
}
