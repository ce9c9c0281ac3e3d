/*
 * Static helpers for device information, opening web pages and storage sizes; the device report is
 * built by reflection over Unity's SystemInfo, and the storage methods return fixed zeros here.
 */
using UnityEngine;

public class PluginManager {

    public static string GetSystemInfo() {
        return "";
    }

    public static string GetDeviceSystemInfo() {
        // Getters are invoked with a null target, which reads static properties; each becomes a
        // "Name:value" line after a header of operating system and device type.
        System.Reflection.PropertyInfo[] result = typeof(SystemInfo).GetProperties();
        string buffer = SystemInfo.operatingSystem + " | " +
            SystemInfo.deviceType.ToString() + "\n";
        for (int index = 0; index < result.Length; index++) {
            System.Reflection.MethodInfo methodInfo = result[index].GetGetMethod();
            buffer += result[index].Name + ":" + methodInfo.Invoke(null, null) + "\n";
        }
        return buffer;
    }

    public static void OpenWeb( string url, bool kiroku ){
        Application.OpenURL( url );
    }

    /// <summary>
    /// ストレージの総容量を返す(byte)
    /// </summary>
    /// <param name="dir">【android】データ格納ディレクトリ</param>
    public static long GetStorageSize(string dir) {
        return 0;
    }

    /// <summary>
    /// ストレージの空き容量を返す(byte)
    /// </summary>
    public static long GetStorageEmpty() {
        return 0;
    }
}
