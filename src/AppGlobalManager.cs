/*
 * Static facade that forwards typed set, get, delete and existence calls to the single AppValue
 * held by the singleton instance, so every caller shares the same values for as long as that
 * instance lives.
 */
using UnityEngine;

public class AppGlobalManager : MonoSingleton<AppGlobalManager>
{
	AppValue m_value = new AppValue();

	protected override void onAwake()
	{
		this.setDefault();
	}

	/// <summary>
	/// Each static call goes through Instance, so the singleton must be available.
	/// </summary>
	public static void SetInt(string key, int val)
	{
		Instance.m_value.SetInt(key, val);
	}
	public static void SetFloat(string key, float val)
	{
		Instance.m_value.SetFloat(key, val);
	}
	public static void SetString(string key, string val)
	{
		Instance.m_value.SetString(key, val);
	}
	public static void SetObject(string key, object val)
	{
		Instance.m_value.SetObject(key, val);
	}

	/// <summary>
	/// Only GetInt supplies a default of 0; the other getters need the fallback passed explicitly.
	/// </summary>
	public static int GetInt(string key, int defaultValue = 0)
	{
		return Instance.m_value.GetInt(key, defaultValue);
	}
	public static float GetFloat(string key, float defaultValue)
	{
		return Instance.m_value.GetFloat(key, defaultValue);
	}
	public static string GetString(string key, string defaultValue)
	{
		return Instance.m_value.GetString(key, defaultValue);
	}
	public static object GetObject(string key, object defaultValue)
	{
		return Instance.m_value.GetObject(key, defaultValue);
	}

	public static void DeleteInt(string key)
	{
		Instance.m_value.DeleteInt(key);
	}
	public static void DeleteFloat(string key)
	{
		Instance.m_value.DeleteFloat(key);
	}
	public static void DeleteString(string key)
	{
		Instance.m_value.DeleteString(key);
	}
	public static void DeleteObject(string key)
	{
		Instance.m_value.DeleteObject(key);
	}

	public static bool IsInt(string key)
	{
		return Instance.m_value.IsInt(key);
	}
	public static bool IsFloat(string key)
	{
		return Instance.m_value.IsFloat(key);
	}
	public static bool IsString(string key)
	{
		return Instance.m_value.IsString(key);
	}
	public static bool IsObject(string key)
	{
		return Instance.m_value.IsObject(key);
	}

	private void setDefault()
	{

	}
	
}
