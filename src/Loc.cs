using System.Resources;

/// <summary>
/// The program's own messages, read by key from the Loc string resource.
/// </summary>
public sealed class Loc
{
    private static readonly Loc instance = new Loc();
    private readonly ResourceManager resources = new ResourceManager(typeof(Loc));

    public static Loc Instance
    {
        get { return instance; }
    }

    public string GetString(string key)
    {
        return resources.GetString(key);
    }
}
