//------------------------------------------------------------------------------
public class AppAssetDir
{
    public string name;

    public AppAssetDir(string _name)
    {
        // Only stores the given name; no other state is kept.
        name = _name;
    }
}
