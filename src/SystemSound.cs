/*
 * Mutes Windows system sounds for the current user by blanking the default value of each event's
 * ".Current" key, then restores those sounds on request. SetSystemSoundOff walks every application
 * key and its event keys under AppEvents\Schemes\Apps. For each value it reads, it records the
 * value in the static appKeyList before writing an empty string. SetSystemSoundOn writes the
 * recorded values back. That list is the only shared state, so On restores only what the most
 * recent Off recorded and has nothing to do before Off has run.
 */
using System;
using System.Collections.Generic;
using VallanexLibrary;

namespace AirTime {
	///////////////////////////////////////////////
	// システムサウンドメソッドクラス
	///////////////////////////////////////////////
	public class SystemSound {
		// システムサウンド情報　(レジストリから読み取った　HKEY_CURRENT_USER\AppEvents\Schemes\Apps)
		static private List<AppKey> appKeyList = new List<AppKey>();

		// サウンドを消音にし、サウンドイベントをリストに追加する
		public static void SetSystemSoundOff() {
			// list クリア
			appKeyList.Clear();
			const string dispName = "AppEvents\\Schemes\\Apps\\";
			// Appsフォルダの下に存在するサブフォルダ
			string[] appSubKey = GetSubKeyNames(dispName);
			// ループまわして、それぞれのイベント音を停止していく
			foreach (string appKey in appSubKey) {
				AppKey app = new AppKey();
				app.KeyName = appKey;
				// .Defaultフォルダの下に、サウンドファイル情報があるので、消していきながら、リストに追加していく
				string[] eventSubKey = GetSubKeyNames(String.Format("{0}{1}\\", dispName, appKey));
				// イベントキー
				foreach (string eventKey in eventSubKey) {
					// 情報取得
					string info = GetValue(string.Format("{0}{1}\\{2}\\.Current", dispName, appKey, eventKey), "");
					// A null result, from a .Current key that cannot be opened or has no default
					// string, leaves the event unrecorded and unchanged. An event that is already
					// silent is recorded as "" and restored as "".
					if (info != null) {
						EventKey ev = new EventKey();
						ev.KeyName = eventKey;
						ev.KeyValue = info;
						// リストに追加
						app.EventKeyList.Add(ev);
						// 消音設定
						SetValue(string.Format("{0}{1}\\{2}\\.Current", dispName, appKey, eventKey), "", "");
					}
				}
				// The application is added even when none of its events were recorded, leaving an
				// empty event list.
				appKeyList.Add(app);
			}
		}

		// 消音設定したサウンドを再生設定に戻す
		public static void SetSystemSoundOn() {
			const string dispName = "AppEvents\\Schemes\\Apps\\";
			// システムサウンドリストを見て、再生設定を戻す
			foreach (AppKey appKey in appKeyList) {
				// イベントキー
				foreach (EventKey ev in appKey.EventKeyList) {
					// 情報戻す
					SetValue(string.Format("{0}{1}\\{2}\\.Current", dispName, appKey.KeyName, ev.KeyName), "", ev.KeyValue);
				}
			}
		}

		// サブキー名を取得
		private static string[] GetSubKeyNames(string keyName) {
			// A missing key yields an empty array, so the callers' loops simply do nothing.
			Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName);
			if (rkey == null) {
				return new string[] { };
			}
			else {
				string[] res = rkey.GetSubKeyNames();
				rkey.Close();
				return res;
			}
		}

		// 指定したレジストリキーの値を取得
		private static string GetValue(string keyName, string valueName) {
			Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName);
			if (rkey == null) {
				return null;
				
			}
			else {
				string res = (string)rkey.GetValue(valueName);
				rkey.Close();
				return res;
			}
		}

		// レジストリキーに値を書き込む
		private static void SetValue(string keyName, string valueName, string value) {
			// The key is opened writable. If it cannot be opened, the write is skipped without an
			// error.
			Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName, true);
			if (rkey == null) {
				return;
			}
			else {
				rkey.SetValue(valueName, value);
				rkey.Close();
			}
		}

		///////////////////////////////////////////////
		// システムサウンド格納用クラス
		///////////////////////////////////////////////
		private class AppKey {
			public String KeyName = "";										// アプリケーションのキーネーム
			public List<EventKey> EventKeyList = new List<EventKey>();		// イベントのKEYリスト
		}

		/// <summary>
		/// Holds one event's key name and the sound value it had before muting.
		/// </summary>
		private class EventKey {
			public String KeyName = "";										// イベントのキーネーム
			public String KeyValue = "";									// イベント音
		}
	}
}
