/*
 * Stand-in for the OneSignal push notification service (not the service): initialising records the
 * handler for opened notifications; no notification arrives on this machine.
 */
public class OneSignal
{
    public enum OSInFocusDisplayOption { Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType;

    public static UnityBuilder StartInit(string appID, string googleProjectNumber) => new UnityBuilder();

    public class UnityBuilder
    {
        NotificationOpened opened;

        public UnityBuilder HandleNotificationOpened(NotificationOpened handler)
        {
            opened = handler;
            return this;
        }

        public void EndInit() { }
    }
}

public class OSNotificationOpenedResult { }
