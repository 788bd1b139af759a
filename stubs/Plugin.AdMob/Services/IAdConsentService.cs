// Stand-in for the Plugin.AdMob package (not served here): IAdConsentService, IConsentInformation
// and a plain implementation that only holds the event (nothing raises it here).
namespace Plugin.AdMob.Services;

public interface IConsentInformation
{
}

public interface IAdConsentService
{
    event EventHandler<IConsentInformation>? OnConsentInfoUpdated;
}

internal sealed class AdConsentService : IAdConsentService
{
#pragma warning disable CS0067 // never raised: there is no consent flow here
    public event EventHandler<IConsentInformation>? OnConsentInfoUpdated;
#pragma warning restore CS0067
}
