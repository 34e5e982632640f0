// Stands in for the phone plugin's local notifications: nothing is scheduled, the caption and each
// registration are logged.
using System;
using UnityEngine;

public class NotificationManager
{
	public const long INTERVAL_EVERY_DAY = 24 * 60 * 60 * 1000L;

	static readonly NotificationManager instance = new NotificationManager();

	public class NotificationTime
	{
		readonly DateTime time;

		public NotificationTime(DateTime time) => this.time = time;

		public override string ToString() => time.ToString("yyyy-MM-dd HH:mm");
	}

	public static NotificationManager Instance() => instance;

	public void SetCaptian(string caption) => Debug.Log("NotificationManager.SetCaptian " + caption);

	public void RegisterNotification(NotificationTime time, long interval, bool repeat, string message) =>
		Debug.Log($"NotificationManager.RegisterNotification {time} every {interval} ms repeat {repeat}: {message}");
}
