/// <summary>
/// Returns the result of SettingsSerializer.Load unchanged; nothing is cached here, so each call
/// invokes Load again.
/// </summary>
public class SettingsManager
{
	public static ApplicationSettings GetApplicationSettings()
	{
		return SettingsSerializer.Load();
	}
}
