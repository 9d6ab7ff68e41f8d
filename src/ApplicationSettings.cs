/*
 * Holds the scheduler's run settings as public fields and seeds them in the constructor, so a new
 * instance is ready to use before any saved settings are applied. Fields the constructor leaves
 * alone keep language defaults: StartDate, EndDate and NextExecutionDate are DateTime.MinValue,
 * and IsStarted and HasSet are false.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

public class ApplicationSettings
{
	/// <summary>
	/// BidsDelayFrom and BidsDelayTo form a lower and upper bound, with defaults of 5 and 30.
	/// Nothing here enforces From &lt;= To.
	/// </summary>
	public int BidsDelayFrom;

	public int BidsDelayTo;

	/// <summary>
	/// RefreshPageMinutes and RefreshPageToMinutes are a second bound pair, defaulting to 5 and 10.
	/// </summary>
	public int RefreshPageMinutes;

	public int RefreshPageToMinutes;

	public int BidsLimit;

	public DateTime StartDate;

	public DateTime EndDate;

	public int RunforHours;

	public DateTime NextExecutionDate;

	public bool IsStarted;

	public bool HasSet;

	public bool HasNextExecution;

	public bool DontStart;

	public bool SearchProfile;

	public List<string> Days;

	public string Notifications;

	public int BrowserType;

	public bool FetchProfileDetails;

	public int ProfileDetailsFetchType;

	public string APIKey;

	public string  GetProspectsLoginEmail;

	public string GetProspectsLoginPassword;

	public ApplicationSettings()
	{
		BidsDelayFrom = 5;
		BidsDelayTo = 30;
		RefreshPageMinutes = 5;
		RefreshPageToMinutes = 10;
		BidsLimit = 1000;
		RunforHours = 24;
		// DontStart begins as true, so a freshly built settings object is marked not to start.
		DontStart = true;
		BrowserType = Convert.ToInt32(global::BrowserType.OpenSameWindow);
		Notifications = string.Empty;
		Days = new List<string>();
		// Seven entries are added from StringTable.Lookup, so Days starts with every entry
		// present. Removing an entry is how the list gets narrowed.
		Days.Add(StringTable.Lookup(-61946778));
		Days.Add(StringTable.Lookup(-61946775));
		Days.Add(StringTable.Lookup(-61946853));
		Days.Add(StringTable.Lookup(-61946869));
		Days.Add(StringTable.Lookup(-61946820));
		Days.Add(StringTable.Lookup(-61946833));
		Days.Add(StringTable.Lookup(-61946416));
		APIKey = string.Empty;
		GetProspectsLoginEmail = string.Empty;
		GetProspectsLoginPassword = string.Empty;
		ProfileDetailsFetchType = Convert.ToInt32(ProfileDetailsFetchTypes.Linkedin);
	}
}
