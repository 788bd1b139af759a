namespace ELDEVO;

/// <summary>
/// The ad units the pages use.
/// </summary>
public class AdMobTemplate
{
    public string BannerId => "ca-app-pub-0000000000000000/0000000000";
}
