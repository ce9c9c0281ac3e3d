using UnityEngine;

public class AppVersionData : ScriptableObject {
	/// <summary>
	/// ゲーム内で使うバージョン
	/// </summary>
	[System.Serializable]
	public class AppVersion {
		public int major	= 1;
		public int minor	= 0;
		public int maintenance = 0;

		/// <summary>
		/// コピー
		/// </summary>
		/// <param name="self">コピー対象</param>
		public void Copy(AppVersionData.AppVersion self) {
			major = self.major;
			minor = self.minor;
			maintenance = self.maintenance;
		}

		/// <summary>
		/// バージョンを文字列で取得
		/// </summary>
		public string Ver {
			// The defaults produce "1.0.0".
			get { return major + "." + minor + "." + maintenance; }
		}
	}

	/// <summary>
	/// プラットフォームバージョン
	/// </summary>
	[System.Serializable]
	public class Version {
		public ushort savedataVersion = 0;
		public uint manifestSupportVersion = 0;
		public AppVersionData.AppVersion appVersion = new AppVersionData.AppVersion();

		/// <summary>
		/// コピー
		/// </summary>
		/// <param name="self">コピー対象</param>
		public void Copy(AppVersionData.Version self) {
			// Copies the fields into this instance's own AppVersion instead of sharing the source
			// object, so later edits to either side stay separate.
			this.appVersion.Copy(self.appVersion);
			this.savedataVersion = self.savedataVersion;

			this.manifestSupportVersion = self.manifestSupportVersion;
		}
	};

	/// <summary>
	/// プラットフォーム全体のバージョン
	/// </summary>
	public Version verAndroid	= new Version();
	public Version verIos		= new Version();

	/// <summary>
	/// アクセスに使用
	/// </summary>
	public Version Platform {
		get {
#if UNITY_IOS
			return this.verIos;
#else
			return this.verAndroid;
#endif
		}
	}
}
