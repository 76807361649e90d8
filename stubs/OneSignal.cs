// Stand-in for the OneSignal push-notification plug-in, a service that cannot be reached here: the
// init keeps the handler for opened notifications, and no notification ever arrives.
public class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static OSInFocusDisplayOption inFocusDisplayType;
    public static NotificationOpened notificationOpened;

    public static Builder StartInit(string appId) => new Builder();

    public class Builder
    {
        NotificationOpened opened;

        public Builder HandleNotificationOpened(NotificationOpened handler)
        {
            opened = handler;
            return this;
        }

        public void EndInit() => notificationOpened = opened;
    }
}

public class OSNotificationOpenedResult { }
