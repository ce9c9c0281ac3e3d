using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MsgPack;

/// <summary>
/// アプリケーションに関して扱うデータ群
/// </summary>
public class AppValue {
	/// <summary>
	/// Raised by every change that actually alters the contents; only the public setter clears it
	/// again.
	/// </summary>
	private bool m_isRenew;

	/// <summary>
	/// Each type has its own dictionary, so the same key can hold an int and a string at once, and
	/// deleting one type leaves the others in place.
	/// </summary>
	protected Dictionary<string, int>		m_ints		= new Dictionary<string, int>();
	protected Dictionary<string, float>		m_floats	= new Dictionary<string, float>();
	protected Dictionary<string, string>	m_strings	= new Dictionary<string, string>();
	protected Dictionary<string, object>	m_objects	= new Dictionary<string, object>();

	/// <summary>
	/// 更新されたかどうか
	/// </summary>
	/// <value><c>true</c> if this instance is renew; otherwise, <c>false</c>.</value>
	public bool IsRenew {
		get { return this.m_isRenew; }
		set { this.m_isRenew = value; }
	}

	/// <summary>
	/// ログ出力
	/// </summary>
	/// <param name="msg">メッセージ</param>
	[Conditional("USE_APP_VALUE_LOG")]
	public static void Log(string msg) {
	}

	/// <summary>
	/// クリアする
	/// </summary>
	public void Clear() {
		// Marks a change even when all four dictionaries were already empty.
		m_ints.Clear();
		m_floats.Clear();
		m_strings.Clear();
		m_objects.Clear();

		IsRenew = true;
	}

	/// <summary>
	/// 値を Int 型でセットする
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	public void SetInt(string key, int val) {
		// Writing an identical value does nothing, so IsRenew is not raised without a real change.
		if (IsInt(key) && m_ints[key] == val) {
			return;
		}
		m_ints[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// 値を Float 型でセットする
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	public void SetFloat(string key, float val) {
		if (IsFloat(key)) {
			// Values within 0.001 of the stored one count as unchanged. With 1.0 stored, setting
			// 1.0005 returns without writing or marking a change.
			float dv = m_floats[key];
			const float DELTA = 0.001f;
			
			if (dv-DELTA <= val && val <= dv+DELTA) {
				return;
			}
		}
		m_floats[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// 値を String 型でセットする
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	public void SetString(string key, string val) {
		if (IsString(key) && m_strings[key] == val) {
			return;
		}
		m_strings[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// 値を object 型でセットする
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	public void SetObject(string key, object val) {
		// == on object compares references, so an equal but separate object, or a newly boxed
		// value, still replaces the entry and marks a change.
		if (IsObject(key) && m_objects[key] == val) {
			return;
		}
		m_objects[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// Int 型参照
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="defaultValue">存在しない場合の初期値</param>
	/// <returns>値</returns>
	public int GetInt(string key, int defaultValue) {
		// A stored value is returned even when it equals the default.
		if (IsInt(key)) {
			return m_ints[key];
		}
		return defaultValue;
	}

	/// <summary>
	/// Float 型参照
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="defaultValue">存在しない場合の初期値</param>
	/// <returns>値</returns>
	public float GetFloat(string key, float defaultValue) {
		if (IsFloat(key)) {
			return m_floats[key];
		}
		return defaultValue;
	}

	/// <summary>
	/// String 型参照
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="defaultValue">存在しない場合の初期値</param>
	/// <returns>値</returns>
	public string GetString(string key, string defaultValue) {
		if (IsString(key)) {
			return m_strings[key];
		}
		return defaultValue;
	}

	/// <summary>
	/// object 型参照
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="defaultValue">存在しない場合の初期値</param>
	/// <returns>値</returns>
	public object GetObject(string key, object defaultValue) {
		if (IsObject(key)) {
			return m_objects[key];
		}
		return defaultValue;
	}

	/// <summary>
	/// Int 型削除
	/// </summary>
	/// <param name="key">キー</param>
	public void DeleteInt(string key) {
		// Deleting a missing key neither throws nor marks a change.
		if (IsInt(key)) {
			m_ints.Remove(key);
			IsRenew = true;
		}
	}

	/// <summary>
	/// Float 型削除
	/// </summary>
	/// <param name="key">キー</param>
	public void DeleteFloat(string key) {
		if (IsFloat(key)) {
			m_floats.Remove(key);
			IsRenew = true;
		}
	}

	/// <summary>
	/// String 型削除
	/// </summary>
	/// <param name="key">キー</param>
	public void DeleteString(string key) {
		if (IsString(key)) {
			m_strings.Remove(key);
			IsRenew = true;
		}
	}

	/// <summary>
	/// object 型削除
	/// </summary>
	/// <param name="key">キー</param>
	public void DeleteObject(string key) {
		if (IsObject(key)) {
			m_objects.Remove(key);
			IsRenew = true;
		}
	}
	
	/// <summary>
	/// Int 型が存在するかどうか
	/// </summary>
	/// <param name="key">キー</param>
	/// <returns>存在する</returns>
	public bool IsInt(string key) {
		return m_ints.ContainsKey(key);
	}

	/// <summary>
	/// Float 型が存在するかどうか
	/// </summary>
	/// <param name="key">キー</param>
	/// <returns>存在する</returns>
	public bool IsFloat(string key) {
		return m_floats.ContainsKey(key);
	}

	/// <summary>
	/// String 型が存在するかどうか
	/// </summary>
	/// <param name="key">キー</param>
	/// <returns>存在する</returns>
	public bool IsString(string key) {
		return m_strings.ContainsKey(key);
	}

	/// <summary>
	/// object 型が存在するかどうか
	/// </summary>
	/// <param name="key">キー</param>
	/// <returns>存在する</returns>
	public bool IsObject(string key) {
		return m_objects.ContainsKey(key);
	}

	/// <summary>
	/// 値を結合する
	/// 現行バージョンの値は消さないようにする
	/// </summary>
	/// <param name="value">他のデータ</param>
	public void Merge(AppValue value) {
		// Only keys missing here are taken from the other data. Existing values in this instance
		// are kept, and IsRenew is raised only if at least one entry was added.
		foreach (KeyValuePair<string, int> valuePair in value.m_ints) {
			mergeInt(valuePair.Key, valuePair.Value);
		}

		foreach (KeyValuePair<string, float> valuePair in value.m_floats) {
			mergeFloat(valuePair.Key, valuePair.Value);
		}

		foreach (KeyValuePair<string, string> valuePair in value.m_strings) {
			mergeString(valuePair.Key, valuePair.Value);
		}

		foreach (KeyValuePair<string, object> valuePair in value.m_objects) {
			mergeObject(valuePair.Key, valuePair.Value);
		}
	}

	/// <summary>
	/// Int 型を結合する
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	private void mergeInt(string key, int val) {
		// An existing key wins even when the incoming value differs.
		if (IsInt(key)) {
			return;
		}
		m_ints[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// Float 型を結合する
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	private void mergeFloat(string key, float val) {
		if (IsFloat(key)) {
			return;
		}
		m_floats[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// String 型を結合する
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	private void mergeString(string key, string val) {
		if (IsString(key)) {
			return;
		}
		m_strings[key] = val;
		IsRenew = true;
	}

	/// <summary>
	/// object 型を結合する
	/// </summary>
	/// <param name="key">キー</param>
	/// <param name="val">値</param>
	private void mergeObject(string key, object val) {
		if (IsObject(key)) {
			return;
		}
		m_objects[key] = val;
		IsRenew = true;
	}
}
