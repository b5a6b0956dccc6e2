/*
 * Schedules local reminder notifications on iOS and Android. init runs once and, on iPhone, asks
 * for notification permission and listens for the schedule result. send computes delays in seconds
 * from now: a noon reminder on each of seven days, a contest reminder at the next 10:00 on an
 * even-numbered weekday for players with at least one new game, a 3-day reminder and a 30-day
 * reminder. On iOS it schedules them through the iOS notification controller after cancelling
 * earlier ones. On Android, getJava calls ScheduleNotification on the current Unity activity.
 */
using UnityEngine;

public class LocalNotificationsManager
{
    /// <summary>
    /// Guards init so the permission request and handler subscription happen only once.
    /// </summary>
    private static bool _init = false;

    public static void init()
    {
        if (_init)
        {
            return;
        }
        _init = true;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IOSNotificationController.Instance.RequestNotificationPermissions();
            IOSNotificationController.Instance.OnNotificationScheduleResult += OnNotificationScheduleResult;
        }
    }

    //每天中午12点提示！
    public static void send()
    {
        System.DateTime current = System.DateTime.Now;
        System.DateTime sendTime = new System.DateTime(current.Year, current.Month, current.Day, 12, 0, 0);
        // At 12:00 or later, today's noon has passed, so the first reminder moves to tomorrow.
        // Example: at 13:30 the target is tomorrow 12:00, which gives second1 = 81000.
        if (current.Hour >= 12)
        {
            sendTime = sendTime.AddDays(1);
        }

        System.DateTime sendTodayTime = getNextWeekTime();

        // These are 3 days (259200 seconds) and 30 days (2592000 seconds), counted from the moment
        // of scheduling.
        int time = 3600 * 24 * 2 + 3600 * 24;
        int outDayTime = 3600 * 24 * 30;

        int second1 = System.Convert.ToInt32(sendTime.Subtract(current).TotalSeconds);
        int second2 = System.Convert.ToInt32(sendTodayTime.Subtract(current).TotalSeconds);

        // Relies on NetManager.init having registered the login proxy. The player may still be
        // null, and then the contest reminder is skipped.
        LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
        pritanex.game.Player player = loginProxy.currentPlayer;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            int count = 0;
            // Clears earlier notifications and the badge before scheduling. count gives each new
            // notification a distinct id starting at 1, nine or ten in total.
            IOSNotificationController.Instance.CancelAllLocalNotifications();
            IOSNotificationController.Instance.ApplicationIconBadgeNumber(0);

            IOSNotificationController.Instance.ScheduleNotification(second1,
                "吃饭之前先活动下手指，来点击赛与小伙伴一决高下吧！", true, ++count);
            if (player != null)
            {
                if (player.newGameCount >= 1)
                {
                    IOSNotificationController.Instance.ScheduleNotification(second2,
                        "天梯赛已经开始啦！想要元宝和仙友法宝吗？快来参赛吧！", true, ++count);
                }
            }

            // Adds six more noon reminders, one a day, making seven with the first.
            for (int i = 0; i < 6; i++)
            {
                sendTime = sendTime.AddDays(1);
                second1 = System.Convert.ToInt32(sendTime.Subtract(current).TotalSeconds);
                IOSNotificationController.Instance.ScheduleNotification(second1,
                    "吃饭之前先活动下手指，来点击赛与小伙伴一决高下吧！", true, ++count);
            }
            IOSNotificationController.Instance.ScheduleNotification(time,
                "在您离开的时间里，您的伙伴们帮您收集到了大量的铜钱哟！速来领取！", true, ++count);
            IOSNotificationController.Instance.ScheduleNotification(outDayTime,
                "您已经好久没来了呦，嫦娥在召唤您！", true, ++count);
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            // Android gets the same set of reminders, each under one shared title.
            scheduleNotification(time, "大圣来了！", "在您离开的时间里，您的伙伴们帮您收集到了大量的铜钱哟！速来领取！");
            scheduleNotification(second1, "大圣来了！", "吃饭之前先活动下手指，来点击赛与小伙伴一决高下吧！");

            for (int i = 0; i < 6; i++)
            {
                sendTime = sendTime.AddDays(1);
                second1 = System.Convert.ToInt32(sendTime.Subtract(current).TotalSeconds);
                scheduleNotification(second1, "大圣来了！", "吃饭之前先活动下手指，来点击赛与小伙伴一决高下吧！");
            }
            if (player != null)
            {
                if (player.newGameCount >= 1)
                {
                    scheduleNotification(second2, "大圣来了！", "天梯赛已经开始啦！想要元宝和仙友法宝吗？快来参赛吧！");
                }
            }
            scheduleNotification(outDayTime, "大圣来了！", "您已经好久没来了呦，嫦娥在召唤您！");
        }
    }

    private static System.DateTime getNextWeekTime()
    {
        System.DateTime current = System.DateTime.Now;
        System.DateTime time = new System.DateTime(current.Year, current.Month, current.Day, 10, 0, 0);
        // DayOfWeek gives Sunday as 0; it becomes 7, so Monday to Sunday run 1 to 7.
        int week = (int)current.DayOfWeek;

        if (week == 0)
        {
            week = 7;
        }

        // If 10:00 today has passed, the search starts from tomorrow, and the loop then advances
        // day by day until the weekday value is even. Examples: Saturday 09:00 gives 6 and today
        // at 10:00. Wednesday 11:00 gives 4 and Thursday. Saturday 11:00 gives 7 % 7 = 0 and
        // Sunday. Monday 09:00 moves to Tuesday.
        if (time.Subtract(current).TotalMilliseconds < 0)
        {
            week++;
            week %= 7;
            time = time.AddDays(1);
        }
        while (week % 2 > 0)
        {
            week++;
            week %= 7;
            time = time.AddDays(1);
        }

        return time;
    }

    private static void OnNotificationScheduleResult(ISN_Result res)
    {
        // Unsubscribes itself, so only the first schedule result after init is handled.
        IOSNotificationController.Instance.OnNotificationScheduleResult -= OnNotificationScheduleResult;
        string tmp = string.Empty;
        if (res.IsSucceeded)
        {
            tmp += "Notification was successfully scheduled\n allowed notifications types: \n";
            // The code reads bits 4, 2 and 1 of the allowed types as alert, sound and badge.
            if ((IOSNotificationController.AllowedNotificationsType & 4) != 0)
            {
                tmp += "Alert ";
            }
            if ((IOSNotificationController.AllowedNotificationsType & 2) != 0)
            {
                tmp += "Sound ";
            }
            if ((IOSNotificationController.AllowedNotificationsType & 1) != 0)
            {
                tmp += "Badge ";
            }
        }
        else
        {
            tmp += "Notification scheduling failed";
        }
    }

    public static void scheduleNotification(int time, string title, string msg)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            getJava("ScheduleNotification", new object[] {time, title, msg });
        }
    }

    /// <summary>
    /// Looks up the current activity through com.unity3d.player.UnityPlayer and calls the named
    /// Java method on it with args. The using blocks dispose both Java handles. Off Android it does
    /// nothing.
    /// </summary>
    static void getJava(string method, params object[] args)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call(method, args);
                }
            }
        }
    }
}
