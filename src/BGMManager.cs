/*
 * Plays background music tracks one after another, taking the ordered BGM if one is set and
 * otherwise the application's regular BGM. A one-second start timer retries until a BGM with
 * tracks is available, then stays stopped while a track plays. The player's end event re-arms the
 * start timer unless Stop has suspended playback. While a regular BGM marked StopOnTime plays, the
 * end timer checks each second and stops the track once a different BGM applies.
 */
using VallanexLibrary;
using System;
using System.IO;
using System.Windows.Forms;

namespace AirTime {
	public class BGMManager {
		private SoundPlayer soundPlayer;

		private BGM orderedBGM;

		public BGM OrderedBGM { set { orderedBGM = value; } }

		private BGM currentBGM;
		public BGM CurrentBGM { get => currentBGM; }

		/// <summary>
		/// Raised when the BGM starts or stops on startTimer, not on a call from the page.
		/// </summary>
		public event EventHandler CurrentBGMChanged;

		private int currentMusic = -1;

		private BGM lastBGM;

		private Timer startTimer = new Timer();

		private Timer endTimer = new Timer();

		private bool onAir;

		private bool suspended;

		public BGMManager() {
			soundPlayer = new SoundPlayer();
			soundPlayer.PlayEnd += soundPlayer_PlayEnd;

			startTimer.Interval = 1000;
			startTimer.Tick += startTimer_Tick;
			startTimer.Start();

			endTimer.Interval = 1000;
			endTimer.Tick += endTimer_Tick;
		}

		private void startTimer_Tick(object sender, EventArgs e) {
			startTimer.Stop();
			BGM lastCurrentBGM = currentBGM;
			if (!StartNextMusic()) {
				startTimer.Start();
			}
			// Compared by reference, so a retry that still finds no BGM (null to null) raises
			// nothing.
			if (!ReferenceEquals(lastCurrentBGM, currentBGM) && CurrentBGMChanged != null) {
				CurrentBGMChanged(this, EventArgs.Empty);
			}
		}

		private void endTimer_Tick(object sender, EventArgs e) {
			var bgm = orderedBGM != null ? orderedBGM : MyApplication.GetRegularBGM();
			if (!ReferenceEquals(bgm, currentBGM) && soundPlayer.Playing) {
				soundPlayer.Stop();
			}
		}

		private void soundPlayer_PlayEnd(object sender, EventArgs e) {
			endTimer.Stop();
			if (!suspended) {
				// Skipping the restart while suspended keeps a track that ends after Stop from
				// starting the next one.
				startTimer.Start();
			}
		}

		public void Stop() {
			startTimer.Stop();
			suspended = true;
			if (soundPlayer.Playing) {
				soundPlayer.Stop();
			}
			// With currentBGM cleared, Restart sees any BGM as different and starts a track anew.
			currentBGM = null;
		}

		public void Restart() {
			suspended = false;
			var bgm = orderedBGM != null ? orderedBGM : MyApplication.GetRegularBGM();

			// Same instance still applies, so the current track keeps playing; only the end check
			// is re-armed. With no playlist at all, the else branch restarts the retry timer.
			if (bgm != null && ReferenceEquals(bgm, currentBGM)) {
				// The end check only runs for a regular BGM with StopOnTime, so an ordered BGM is
				// never cut short by it.
				endTimer.Enabled = orderedBGM == null && currentBGM != null && currentBGM.StopOnTime;
			} else {
				startTimer.Stop();
				if (!StartNextMusic()) {
					startTimer.Start();
				}
			}
		}

		public void SetOnAirVolume() {
			// Volume changes only while unmuted; SetMute(false) then applies the on-air or off-air
			// level.
			if (soundPlayer.Mute == false) {
				soundPlayer.OnAirVolume = onAir ? MyApplication.Setting.OnAirBGMVolume : MyApplication.Setting.OffAirBGMVolume;
			}
		}

		public void SetMute(bool value) {
			soundPlayer.Mute = value;
			SetOnAirVolume();
		}

		public void SetOnAir(bool onAir) {
			this.onAir = onAir;
			SetOnAirVolume();
		}

		private bool StartNextMusic() {
			BGM bgm;

			if (orderedBGM != null) {
				bgm = orderedBGM;
			} else {
				bgm = MyApplication.GetRegularBGM();
			}

			if (bgm == null || bgm.PlayList.Count == 0) {
				currentBGM = null;
				return false;
			}

			if (ReferenceEquals(bgm, lastBGM)) {
				// The same BGM advances and wraps, so with three tracks index 2 goes to 0; a
				// different BGM starts at its first track.
				currentMusic = (currentMusic + 1) % bgm.PlayList.Count;
			} else {
				currentMusic = 0;
			}
			lastBGM = bgm;
			currentBGM = bgm;

			int volume = onAir ? MyApplication.Setting.OnAirBGMVolume : MyApplication.Setting.OffAirBGMVolume;
			soundPlayer.PlayFile(Path.Combine(MyApplication.Setting.FullMusicFolder, currentBGM.PlayList[currentMusic]), volume, 50);

			endTimer.Enabled = orderedBGM == null && currentBGM.StopOnTime;

			return true;
		}
	}
}
