// Plain stand-in for the push service's client: it keeps the app id, the handlers, the tags and
// the user id it is given, and a host or a test can deliver a notification or a subscription
// change to the handlers. Nothing reaches a push service.
using System.Collections.Generic;

public class OSNotificationPayload
{
	public string body;
	public Dictionary<string, object> additionalData;
}

public class OSNotification
{
	public enum DisplayType { Notification, InAppAlert, None }

	public DisplayType displayType;
	public OSNotificationPayload payload;
}

public class OSNotificationOpenedResult
{
	public OSNotification notification;
}

public class OSSubscriptionState
{
	public bool subscribed;
	public string userId;
	public string pushToken;
}

public class OSSubscriptionStateChanges
{
	public OSSubscriptionState to;
}

public class OSPermissionState
{
	public int status;
}

public class OSPermissionStateChanges
{
	public OSPermissionState to;
}

public static class OneSignal
{
	public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

	public delegate void NotificationOpened(OSNotificationOpenedResult result);
	public delegate void NotificationReceived(OSNotification notification);
	public delegate void PermissionObservable(OSPermissionStateChanges stateChanges);
	public delegate void SubscriptionObservable(OSSubscriptionStateChanges stateChanges);
	public delegate void OnPostNotificationSuccess(Dictionary<string, object> response);
	public delegate void OnPostNotificationFailure(Dictionary<string, object> response);

	public class UnityBuilder
	{
		public UnityBuilder HandleNotificationOpened(NotificationOpened handler)
		{
			s_opened = handler;
			return this;
		}

		public UnityBuilder HandleNotificationReceived(NotificationReceived handler)
		{
			s_received = handler;
			return this;
		}

		public void EndInit() { Initialized = true; }
	}

	static NotificationOpened s_opened;
	static NotificationReceived s_received;

	// No permission change reaches the stand-in, so its handlers are not kept.
	public static event PermissionObservable permissionObserver { add { } remove { } }
	public static event SubscriptionObservable subscriptionObserver;

	public static string AppId { get; private set; }
	public static bool Initialized { get; private set; }
	public static OSInFocusDisplayOption inFocusDisplayType { get; set; }
	public static Dictionary<string, string> Tags { get; } = new Dictionary<string, string>();

	public static UnityBuilder StartInit(string appID)
	{
		AppId = appID;
		return new UnityBuilder();
	}

	public static void SendTag(string tagName, string tagValue) { Tags[tagName] = tagValue; }

	public static void SendTags(Dictionary<string, string> tags)
	{
		foreach (var tag in tags)
			Tags[tag.Key] = tag.Value;
	}

	public static void DeleteTag(string key) { Tags.Remove(key); }

	public static void DeleteTags(List<string> keys) { keys.ForEach(key => Tags.Remove(key)); }

	/// <summary>
	/// No push service is reached, so every post fails.
	/// </summary>
	public static void PostNotification(Dictionary<string, object> data, OnPostNotificationSuccess onSuccess, OnPostNotificationFailure onFailure)
	{
		onFailure(new Dictionary<string, object> { ["error"] = "no push service in this build" });
	}

	/// <summary>
	/// The push service delivers a notification; opened is whether the user tapped it.
	/// </summary>
	public static void Deliver(OSNotification notification, bool opened)
	{
		if (opened)
			s_opened?.Invoke(new OSNotificationOpenedResult { notification = notification });
		else
			s_received?.Invoke(notification);
	}

	public static void ChangeSubscription(OSSubscriptionState to)
	{
		subscriptionObserver?.Invoke(new OSSubscriptionStateChanges { to = to });
	}
}
