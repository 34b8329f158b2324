/*
 * Keeps per-day usage counters in Unity PlayerPrefs, keyed by the current date's long-date string,
 * plus a '/'-joined "AllDay" string recording which dates have been seen. The login counter,
 * TodayCount, ResetToday and ResetAll share the bare date key. The revive and Count checks use the
 * same date with "ReLife" or "AllDay" appended, so they count separately. setCount and getCount
 * work on any caller-named key.
 */
using UnityEngine;

namespace Selbevo
{
    public static class Timer
    {

        //存储某个日期,操作次数,超过就不操作
        //计数并返回bool值,公用一个操作次数,只为当前日期的第一次有效次
        //每日通过
        public static bool LoginEvryDayCounter
        {

            get{
                Debug.LogError(PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()));
                // This appends today to the same "AllDay" list that isNewDay reads, so after this
                // property runs, isNewDay returns false for the rest of that date.
                if (!PlayerPrefs.GetString("AllDay").Contains(System.DateTime.Now.ToLongDateString().ToString()))
                {
                    PlayerPrefs.SetString("AllDay",PlayerPrefs.GetString("AllDay")+'/'+System.DateTime.Now.ToLongDateString().ToString());
                }
                // GetInt yields 0 for a missing key, so stored counts 0 through 5 pass: six true
                // results per date, then false.
                if (PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString())<6)
                {
                    PlayerPrefs.SetInt(System.DateTime.Now.ToLongDateString().ToString(),PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString())+1);
                    return true;
                }
                return false;
            }
        }
        //每日通过
        public static bool EvryDayReLifeCounter
        {

            //获得当前时间作为Key,当作人物Bool库
            get{
                Debug.LogError(PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"ReLife"));
                // Only the first read per date returns true, since the stored value is then 1 and
                // fails the check.
                if (PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"ReLife")<1)
                {
                    PlayerPrefs.SetInt(System.DateTime.Now.ToLongDateString().ToString()+"ReLife", PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"ReLife")+1);
                    Debug.LogError("真");
                    return true;
                }
                Debug.LogError("假");
                return false;
            }
        }
        //在调用以及被调用时采用!操作
        //每日ID1，2通过
        public static bool Count(int id)
        {
            //获得当前时间作为Key,当作人物Bool库
            Debug.LogError(PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"AllDay"));
            if (PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"AllDay")<1)
            {
                Debug.LogError("真+调用未计数");
                // Only id 1 consumes today's pass. Other ids return true without counting, so they
                // keep passing until id 1 is called that day.
                if (id==1)
                {
                    PlayerPrefs.SetInt(System.DateTime.Now.ToLongDateString().ToString()+"AllDay", PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()+"AllDay")+1);
                    Debug.LogError("真+调用并计数");
                }
                return true;
            }
            return false;

        }





        //'加法'设置自定义
        public static void setCount(string name,int value)
        {
            // Adds to the stored value rather than replacing it. For example, 3 stored plus
            // setCount(name, 2) gives 5. Only this method calls Save.
            PlayerPrefs.SetInt(name, PlayerPrefs.GetInt(name)+value);
            PlayerPrefs.Save();
        }
        //'取值'获取自定义
        public static int getCount(string name)
        {
            return PlayerPrefs.GetInt(name);
        }









        //只检测今日更新是否需要检测，是则更新计数并返回TRUE否则返回False
        public static  bool isNewDay()
        {
            // This is the same membership test and append as in LoginEvryDayCounter.
            if (!PlayerPrefs.GetString("AllDay").Contains(System.DateTime.Now.ToLongDateString().ToString()))
            {
                PlayerPrefs.SetString("AllDay", PlayerPrefs.GetString("AllDay") + '/' + System.DateTime.Now.ToLongDateString().ToString());
                return true;
            }
            return false;

        }
        //通过
        //重置单日(支持指定计数)
        public static void ResetToday(int count=0)
        {
            // Sets only the bare date key; the "ReLife" and "AllDay" suffixed counters for today
            // are left unchanged.
            PlayerPrefs.SetInt(System.DateTime.Now.ToLongDateString().ToString(),count);
        }
        //通过
        //重置所有(支持指定计数)
        public static void ResetAll(int count=0)
        {
            // Each date recorded in "AllDay" has its bare-date counter set to count; suffixed keys
            // are not touched.
            string[] arr = PlayerPrefs.GetString("AllDay").Split('/');

            for (int i = 0; i < arr.Length; i++)
            {
                PlayerPrefs.SetInt( arr[i],count);
            }
        }
        //通过
        //获取/设置当天次数计数
        public static int TodayCount { get { return PlayerPrefs.GetInt(System.DateTime.Now.ToLongDateString().ToString()); }
                                       // This is the same key as LoginEvryDayCounter, so setting
                                       // it changes how many login passes remain today.
                                       set { PlayerPrefs.SetInt(System.DateTime.Now.ToLongDateString().ToString(), value); } }
        //未通过，最大次数
        public static int MaxCount = 5;
    }
}
