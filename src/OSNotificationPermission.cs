/// <summary>
/// Notification permission states, numbered from zero for not determined.
/// </summary>
public enum OSNotificationPermission
    {
        NotDetermined = 0,

        Denied,

        Authorized
    }
