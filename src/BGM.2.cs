using System;
using System.Collections.Generic;

namespace AirTime {
	public class BGM {
		public enum PlayType {
			FullPlay,
			Loop
		}

		public string Name { get; set; }
		public string PlayMessage { get; set; }
		public List<string> MusicList { get; set; }
		public List<string> PlayList { get; set; }
		public PlayType Type { get; set; }
		public TimeSpan EndTime { get; set; }
		public bool StopOnTime { get; set; }
		/// <summary>
		/// Initialized inline so both constructors get a non-null dictionary.
		/// </summary>
		public Dictionary<string, int> PlayCountStacker { get; set; } = new Dictionary<string, int>();

		public BGM() {
			Name = "New BGM";
			PlayMessage = "";
			MusicList = new List<string>();
			PlayList = new List<string>();
			Type = PlayType.FullPlay;
			EndTime = TimeSpan.FromSeconds(0);
			StopOnTime = false;
		}

		/// <summary>
		/// Copy constructor: MusicList and PlayList become new lists, so editing the copy's lists
		/// leaves the source's unchanged.
		/// </summary>
		public BGM(BGM src) {
			Name = src.Name;
			PlayMessage = src.PlayMessage;

			MusicList = new List<string>();
			for (int i = 0; i < src.MusicList.Count; i++) {
				MusicList.Add(src.MusicList[i]);
			}

			PlayList = new List<string>();
			for (int i = 0; i < src.PlayList.Count; i++) {
				PlayList.Add(src.PlayList[i]);
			}

			// PlayCountStacker is not copied; the copy starts with its own empty dictionary from
			// the initializer.
			Type = src.Type;
			EndTime = src.EndTime;
			StopOnTime = src.StopOnTime;
		}
	}
}
