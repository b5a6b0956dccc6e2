// Stand-in for the iOS native plugin's local notifications: permission asks are granted (alert,
// sound and badge), and every schedule, cancel and badge change is only logged.
using System;
using UnityEngine;

public class IOSNotificationController : ISN_Singleton<IOSNotificationController>
{
    public static int AllowedNotificationsType;

    public event Action<ISN_Result> OnNotificationScheduleResult;

    public void RequestNotificationPermissions()
    {
        AllowedNotificationsType = 7;
        Debug.Log("Notifications allowed: alert, sound, badge");
    }

    public void CancelAllLocalNotifications()
    {
        Debug.Log("Notifications cancelled");
    }

    public void ApplicationIconBadgeNumber(int badges)
    {
        Debug.Log("Notification badge " + badges);
    }

    public void ScheduleNotification(int time, string message, bool sound, int badges)
    {
        Debug.Log(string.Format("Notification scheduled in {0} s: {1} (sound {2}, badge {3})", time, message, sound, badges));
        if (OnNotificationScheduleResult != null)
        {
            OnNotificationScheduleResult(new ISN_Result(true, null));
        }
    }
}
