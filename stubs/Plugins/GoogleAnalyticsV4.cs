// Stands in for the phone plugin's analytics: nothing is sent, each event and screen is logged.
using UnityEngine;

public class GoogleAnalyticsV4
{
	static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public static GoogleAnalyticsV4 getInstance() => instance;

	public void LogEvent(string eventName, string category, string label, long value) => Debug.Log($"GoogleAnalyticsV4.LogEvent {eventName} {category} {label} {value}");
	public void LogScreen(string screen) => Debug.Log("GoogleAnalyticsV4.LogScreen " + screen);
}
