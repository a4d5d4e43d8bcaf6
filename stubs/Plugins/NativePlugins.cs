// Plain stand-in for the native-notification plug-in, a device service: it keeps the local
// notifications that are scheduled until they are cancelled, and the host or a test can raise the
// launch and receive events as the device would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace VoxelBusters.NativePlugins
{
	[Flags]
	public enum NotificationType { Badge = 1, Sound = 2, Alert = 4 }

	public enum eNotificationRepeatInterval { NONE }

	public delegate void ReceivedNotificationResponse(CrossPlatformNotification notification);

	public class CrossPlatformNotification
	{
		public class iOSSpecificProperties
		{
			public bool HasAction { get; set; }
			public string AlertAction { get; set; }
			public int BadgeCount { get; set; }
		}

		public class AndroidSpecificProperties
		{
			public string ContentTitle { get; set; }
			public string TickerText { get; set; }
			public string LargeIcon { get; set; }
			public int BadgeCount { get; set; }
			public string Tag { get; set; }
		}

		public string AlertBody { get; set; }
		public DateTime FireDate { get; set; }
		public eNotificationRepeatInterval RepeatInterval { get; set; }
		public string SoundName { get; set; }
		public IDictionary UserInfo { get; set; }
		public iOSSpecificProperties iOSProperties { get; set; }
		public AndroidSpecificProperties AndroidProperties { get; set; }
	}

	public class NotificationService
	{
		public static event ReceivedNotificationResponse DidLaunchWithLocalNotificationEvent;
		public static event ReceivedNotificationResponse DidReceiveLocalNotificationEvent;

		public List<CrossPlatformNotification> Scheduled { get; } = new List<CrossPlatformNotification>();

		public void RegisterNotificationTypes(NotificationType types) { }

		public string ScheduleLocalNotification(CrossPlatformNotification notification)
		{
			Scheduled.Add(notification);
			return "local-" + Scheduled.Count;
		}

		public void CancelAllLocalNotification() { Scheduled.Clear(); }

		public void ClearNotifications() { }

		/// <summary>
		/// The device starts the app from a notification the user tapped.
		/// </summary>
		public static void LaunchWith(CrossPlatformNotification notification)
		{
			DidLaunchWithLocalNotificationEvent?.Invoke(notification);
		}

		public static void Receive(CrossPlatformNotification notification)
		{
			DidReceiveLocalNotificationEvent?.Invoke(notification);
		}
	}

	public static class NPBinding
	{
		public static NotificationService NotificationService { get; } = new NotificationService();
	}
}
