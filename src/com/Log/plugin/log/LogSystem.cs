/*
 * Logs an error as "[tag] " followed by format filled in with args.
 */
using UnityEngine;

namespace com.Log.plugin.log
{
    public class LogSystem
    {
        public static void ErrorT(string tag, string format, params object[] args)
        {
            Debug.LogError("[" + tag + "] " + string.Format(format, args));
        }
    }
}
