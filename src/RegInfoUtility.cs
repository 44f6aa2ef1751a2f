/*
 * Stores per-user state in the current user's registry hive: an autostart value under the Run key
 * that holds the executable path, and integer tool settings under a tool-specific key. Every
 * method is static and opens its key again on each call, so no state is held between calls.
 */
using Microsoft.Win32;

namespace RenvaBex
{
    public class RegInfoUtility
    {
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string TOOL_LOCATION = @"Software\Solbenia\G+OnlineNotifier";
        private const string AutoStartKeyName = "RenvaBex";

        /// <summary>
        /// CreateSubKey opens the Run key, creating it if missing; any earlier value under the same
        /// name is overwritten.
        /// </summary>
        public static void SetAutoStart(string assemblyLocation)
        {
            RegistryKey regRun = Registry.CurrentUser.CreateSubKey(RUN_LOCATION);
            if (regRun != null)
                regRun.SetValue(AutoStartKeyName, assemblyLocation);
        }

        /// <summary>
        /// Reports enabled only when the stored path equals the given one exactly, so an entry that
        /// points at another location reads as disabled.
        /// </summary>
        public static bool IsAutoStartEnabled(string assemblyLocation)
        {
            RegistryKey regRun = Registry.CurrentUser.OpenSubKey(RUN_LOCATION);
            if (regRun == null)
                return false;
            string value = (string)regRun.GetValue(AutoStartKeyName);
            if (value == null)
                return false;
            return value == assemblyLocation;
        }

        /// <summary>
        /// Checks for the value first because DeleteValue throws when the value is absent.
        /// </summary>
        public static void UnSetAutoStart()
        {
            RegistryKey regRun = Registry.CurrentUser.CreateSubKey(RUN_LOCATION);
            if (regRun != null && regRun.GetValue(AutoStartKeyName) != null)
                regRun.DeleteValue(AutoStartKeyName);
        }

        /// <summary>
        /// A missing value is written back with the default, so later reads find it. Stored values
        /// go through ToString and int.Parse, so non-numeric data throws FormatException. The -1
        /// failure result cannot be told apart from a stored -1.
        /// </summary>
        public static int LoadToolSettings(string keyName, int i32DefaultValue)
        {
            RegistryKey regTool = Registry.CurrentUser.CreateSubKey(TOOL_LOCATION);
            if (regTool != null)
            {
                object objKeyValue = regTool.GetValue(keyName);
                if (objKeyValue != null)
                {
                    return int.Parse(objKeyValue.ToString());
                }
                else
                {
                    regTool.SetValue(keyName, i32DefaultValue);
                    return i32DefaultValue;
                }
            }
            return -1; //treat as failure
        }

        public static bool SaveToolSettings(string keyName, int i32Value)
        {
            RegistryKey regTool = Registry.CurrentUser.CreateSubKey(TOOL_LOCATION);
            if (regTool != null)
            {
                regTool.SetValue(keyName, i32Value);
                return true;
            }
            return false;
        }
    }
}
