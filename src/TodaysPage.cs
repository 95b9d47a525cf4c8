/*
 * Hosts the day's schedule grid and a right-hand operation panel, and ties them to a task manager
 * for scheduled broadcasts and a BGM manager for background music. Task manager events update the
 * clock, the date-driven rebuild, and per-task status; when the source is the schedule, status
 * also moves BGM between on-air and off-air. The confirmation, chime, stop and combo-box handlers
 * drive the two managers directly and persist volumes into MyApplication.Setting. Almost every
 * state change ends in SwitchSpeakerPower, which ORs all reasons for sound into one speaker-power
 * output. The managers must exist before any control handler fires, because those handlers call
 * into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
  public class TodaysPage : UserControl
  {
    /// <summary>
    /// Runs the scheduled task queue and raises the date, time, speaker-state and status events
    /// handled below.
    /// </summary>
    private TaskManager        taskManager;
    /// <summary>
    /// Plays background music; its CurrentBGMChanged event re-evaluates speaker power.
    /// </summary>
    private BGMManager         bgmManager;
    private Bitmap             onAirBitmap;
    private Bitmap             offAirBitmap;
    private Bitmap             onBGMBitmap;
    private Bitmap             offBGMBitmap;
    /// <summary>
    /// Shared by both stop buttons; the button's current Image reference is compared against this
    /// field to tell which toggle state the button is in.
    /// </summary>
    private Bitmap             stopBitmap;
    private Bitmap             playBitmap;
    /// <summary>
    /// True only while an emergency or temporary confirmation is in progress, keeping the speaker
    /// powered for that span.
    /// </summary>
    private bool               emergencyOn;

    private System.ComponentModel.IContainer components;
    private DailyControl dailyControl;
    private System.Windows.Forms.Panel operationPanel;
    private System.Windows.Forms.Button stopButton;
    private System.Windows.Forms.Panel dateTimePanel;
    private System.Windows.Forms.Label timeLabel;
    private System.Windows.Forms.Label dateLabel;
    private System.Windows.Forms.Panel emergencyPanel;
    private System.Windows.Forms.Panel temporaryPanel;
    private System.Windows.Forms.Panel soundPanel;
    private System.Windows.Forms.TrackBar volumeTrackBar;
    private System.Windows.Forms.CheckBox muteCheckBox;
    private System.Windows.Forms.PictureBox OnAirPictureBox;
    private System.Windows.Forms.Panel bgmPanel;
    private System.Windows.Forms.CheckBox bgmMuteCheckBox;
    private System.Windows.Forms.TrackBar offAirBGMVolumeTrackBar;
    private System.Windows.Forms.Button bgmStopButton;
    private System.Windows.Forms.PictureBox bgmOnAirPictureBox;
    private System.Windows.Forms.ComboBox bgmComboBox;
    private System.Windows.Forms.Panel offAirBGMVolumePanel;
    private System.Windows.Forms.Panel onAirBGMVolumePanel;
    private System.Windows.Forms.TrackBar onAirBGMVolumeTrackBar;
    private System.Windows.Forms.ComboBox sourceComboBox;
    private System.Windows.Forms.Panel chimePanel;
    private System.Windows.Forms.Button emergencyTitleButton;
    private System.Windows.Forms.Button chimeTitleButton;
    private System.Windows.Forms.Button temporaryTitleButton;
    private System.Windows.Forms.Timer trialTimer;
    private System.Windows.Forms.Panel statusPanel;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.PictureBox speakerPictureBox;

    // comstructor
    public TodaysPage()
    {
      // initializing
      InitializeComponent();
      // Bitmap(Type, string) loads each image as a manifest resource scoped to this type's
      // namespace.
      onAirBitmap = new Bitmap(GetType(), "OnAir.BMP");
      offAirBitmap = new Bitmap(GetType(), "OffAir.BMP");
      onBGMBitmap = new Bitmap(GetType(), "OnBGM.BMP");
      offBGMBitmap = new Bitmap(GetType(), "OffBGM.BMP");
      stopBitmap = new Bitmap(GetType(), "Stop.png");
      playBitmap = new Bitmap(GetType(), "Play.png");
      OnAirPictureBox.BackgroundImage = onAirBitmap;
      stopButton.Image = stopBitmap;
      bgmOnAirPictureBox.BackgroundImage = onBGMBitmap;
      bgmStopButton.Image = stopBitmap;

      // initializing manager
      taskManager = new TaskManager();
      // Managers are created and subscribed before SelectedIndex is set below, because that
      // assignment can raise sourceComboBox_SelectedIndexChanged, which calls into both managers
      // and ResumeVolume.
      taskManager.DateChanged += this.taskManager_DateChanged;
      taskManager.TimeChanged += this.taskManager_TimeChanged;
      taskManager.SpeakerStateChanged += this.taskManager_SpeakerStateChanged;
      taskManager.StatusChanged += this.taskManager_StatusChanged;
      bgmManager = new BGMManager();
      bgmManager.CurrentBGMChanged += (sender, e) => SwitchSpeakerPower();
      sourceComboBox.SelectedIndex = 0;
      emergencyOn = false;
      SwitchSpeakerPower();
    }



    /// <summary>
    /// Whenever the grid's schedule is edited, the task manager's queue is replaced with the grid's
    /// sorted task list.
    /// </summary>
    private void dailyControl_DataModified(object sender, EventArgs e)
    {
      taskManager.SetTaskQueue(dailyControl.SortedTaskList);
    }

    /// <summary>
    /// On a date change the whole page is rebuilt for the new day.
    /// </summary>
    private void taskManager_DateChanged(object sender, EventArgs e)
    {
      SetData();
    }

    private void taskManager_TimeChanged(object sender, EventArgs e)
    {
      timeLabel.Text = DateTime.Now.ToString("HH:mm:ss");
    }

    private void taskManager_SpeakerStateChanged(object sender, EventArgs e)
    {
      SwitchSpeakerPower();
    }

    /// <summary>
    /// Status is always mirrored into the grid, but BGM ducking and the trial message apply only
    /// when the source is the schedule (index 0), not the microphone.
    /// </summary>
    private void taskManager_StatusChanged(object sender, TaskEventArgs e)
    {
      dailyControl.SetTaskStatus(e.Task);
      if (sourceComboBox.SelectedIndex == 0)
      {
        if (e.Task.Result == TaskStatus.Executing) // task processing start
        {
          bgmManager.SetOnAir(true);
        }
        // Results at or above Abort are treated as finished states, so BGM returns to its off-air
        // level.
        if (e.Task.Result >= TaskStatus.Abort) // task processing finished
        {
          bgmManager.SetOnAir(false);

          // play trial message
          // if task processing finished is not manual stop.
          if (!MyApplication.Authenticated &&
              e.Task.ContentsCode >= 0 &&
              Environment.TickCount % 10 > 6)
          {
            // TickCount % 10 must be 7, 8 or 9, so roughly three of ten finished tasks start the
            // one-second timer.
            trialTimer.Start();
          }
        }
        // Re-pushes the current on-air volume and mute state to the task manager after the BGM
        // level changed.
        ResumeVolume();
      }
    }



    private void trialTimer_Tick(object sender, System.EventArgs e)
    {
      // Stopped first so each Start yields exactly one playback of trial.wav from the temp folder
      // at volume 50.
      trialTimer.Stop();
      taskManager.PlayFile(
        Path.Combine(Path.GetTempPath(), "trial.wav"), 50);
    }

    private void emergencyPanel_ClientSizeChanged(object sender, EventArgs e)
    {
      // Detached while resizing, since widening the buttons can toggle this AutoScroll panel's
      // scrollbar and change ClientSize again, re-entering the handler.
      emergencyPanel.ClientSizeChanged -= emergencyPanel_ClientSizeChanged;
      foreach (Button button in emergencyPanel.Controls)
      {
        if (button.Width != emergencyPanel.ClientSize.Width)
        {
          // Only the width follows the panel; button height stays fixed at 32.
          button.Size = new Size(emergencyPanel.ClientSize.Width, 32);
        }
      }
      emergencyPanel.ClientSizeChanged += emergencyPanel_ClientSizeChanged;
    }

    private void temporaryPanel_ClientSizeChanged(object sender, EventArgs e)
    {
      temporaryPanel.ClientSizeChanged -= temporaryPanel_ClientSizeChanged;
      foreach (Button button in temporaryPanel.Controls)
      {
        if (button.Width != temporaryPanel.ClientSize.Width)
        {
          button.Size = new Size(temporaryPanel.ClientSize.Width, 32);
        }
      }
      temporaryPanel.ClientSizeChanged += temporaryPanel_ClientSizeChanged;
    }

    private void chimePanel_ClientSizeChanged(object sender, EventArgs e)
    {
      chimePanel.ClientSizeChanged -= chimePanel_ClientSizeChanged;
      foreach (Button button in chimePanel.Controls)
      {
        if (button.Width != chimePanel.ClientSize.Width)
        {
          button.Size = new Size(chimePanel.ClientSize.Width, 32);
        }
      }
      chimePanel.ClientSizeChanged += chimePanel_ClientSizeChanged;
    }

    /// <summary>
    /// The three title buttons form an accordion: only the chosen panel is visible and docked Fill,
    /// with title buttons above it docked Top and the rest docked Bottom.
    /// </summary>
    private void emergencyTitleButton_Click(object sender, EventArgs e)
    {
      chimePanel.Visible = false;
      emergencyPanel.Visible = true;
      temporaryPanel.Visible = false;
      emergencyTitleButton.Dock = DockStyle.Top;
      temporaryTitleButton.Dock = DockStyle.Bottom;
      chimeTitleButton.Dock = DockStyle.Bottom;
      temporaryTitleButton.BringToFront();
      emergencyPanel.Dock = DockStyle.Fill;
      // BringToFront puts the Fill panel first in z-order so it is docked last and takes the space
      // the title buttons leave.
      emergencyPanel.BringToFront();
    }

    private void temporaryTitleButton_Click(object sender, EventArgs e)
    {
      emergencyPanel.Visible = false;
      temporaryPanel.Visible = true;
      chimePanel.Visible = false;
      emergencyTitleButton.Dock = DockStyle.Top;
      temporaryTitleButton.Dock = DockStyle.Top;
      chimeTitleButton.Dock = DockStyle.Bottom;
      temporaryPanel.Dock = DockStyle.Fill;
      temporaryPanel.BringToFront();
    }

    private void chimeTitleButton_Click(object sender, EventArgs e)
    {
      emergencyPanel.Visible = false;
      temporaryPanel.Visible = false;
      chimePanel.Visible = true;
      emergencyTitleButton.Dock = DockStyle.Top;
      temporaryTitleButton.Dock = DockStyle.Top;
      chimeTitleButton.Dock = DockStyle.Top;
      chimeTitleButton.BringToFront();
      chimePanel.Dock = DockStyle.Fill;
      chimePanel.BringToFront();
    }

    /// <summary>
    /// The sender's Tag holds the Contents created in SetData; the speaker is powered before the
    /// modal confirmation and released after PlayContents returns, whether or not the user
    /// confirmed.
    /// </summary>
    private void emergencyButton_Click(object sender, EventArgs e)
    {
      emergencyOn = true;
      SwitchSpeakerPower();
      Contents contents = (Contents)((Button)sender).Tag;
      String message = String.Format("「{0}」を緊急放送しますか？", contents.ContentsName);
      if (ApplicationMessage.ConfirmExecution(message, MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        taskManager.PlayContents(contents);
      }
      emergencyOn = false;
      SwitchSpeakerPower();
    }

    private void temporaryButton_Click(object sender, EventArgs e)
    {
      emergencyOn = true;
      SwitchSpeakerPower();
      Contents contents = (Contents)((Button)sender).Tag;
      String message = String.Format("「{0}」を臨時放送しますか？", contents.ContentsName);
      if (ApplicationMessage.ConfirmExecution(message, MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        taskManager.PlayContents(contents);
      }
      emergencyOn = false;
      SwitchSpeakerPower();
    }

    private void chimeButton_Click(object sender, EventArgs e)
    {
      // The Tag is the full path of a file found in the chime folder; it plays at volume 50.
      taskManager.PlayFile((string)((Button)sender).Tag, 50);
    }

    /// <summary>
    /// Index 1 switches to live microphone: scheduled playback stops, BGM drops to its on-air
    /// level, chimes become usable and the microphone is unmuted. Any other index reverses all
    /// four.
    /// </summary>
    private void sourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (sourceComboBox.SelectedIndex == 1) // mic
      {
        taskManager.Stop();
        bgmManager.SetOnAir(true);
        chimeTitleButton.Enabled = true;
        chimePanel.Enabled = true;
        MyApplication.SetMicrophoneMute(false);
      }
      else // schedule
      {
        taskManager.Restart();
        bgmManager.SetOnAir(false);
        chimeTitleButton.Enabled = false;
        chimePanel.Enabled = false;
        MyApplication.SetMicrophoneMute(true);
      }
      ResumeVolume();
      SwitchSpeakerPower();
    }

    private void volumeTrackBar_ValueChanged(object sender, EventArgs e)
    {
      // The setting is written and flagged Modified before SetOnAirVolume, which is called without
      // the value.
      MyApplication.Setting.OnAirVolume = volumeTrackBar.Value;
      MyApplication.Setting.Modified = true;
      taskManager.SetOnAirVolume();
    }

    private void muteCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      taskManager.SetMute(muteCheckBox.Checked);
    }

    private void stopButton_Click(object sender, EventArgs e)
    {
      // A button showing stopBitmap is currently running, so a click stops it and swaps to the
      // play image.
      if (stopButton.Image == stopBitmap)
      {
        OnAirPictureBox.BackgroundImage = offAirBitmap;
        stopButton.Image = playBitmap;
        taskManager.Stop();
      }
      else
      {
        OnAirPictureBox.BackgroundImage = onAirBitmap;
        stopButton.Image = stopBitmap;
        taskManager.Restart();
      }
      SwitchSpeakerPower();
    }

    private void bgmComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 0 means no BGM, index 1 means the scheduled BGM (OrderedBGM null), and indexes from
      // 2 are BGM items added in SetData.
      bgmManager.OrderedBGM = bgmComboBox.SelectedIndex > 1 ? (BGM)bgmComboBox.SelectedItem : null;
      MyApplication.Setting.SelectedBGM = bgmComboBox.SelectedIndex;
      MyApplication.Setting.Modified = true;
      // Only index 0 stops playback; every other choice restarts the manager with the new order.
      if (bgmComboBox.SelectedIndex == 0)
      {
        bgmManager.Stop();
      }
      else
      {
        bgmManager.Restart();
      }
      SwitchSpeakerPower();
    }

    private void offAirBGMVolumeTrackBar_ValueChanged(object sender, EventArgs e)
    {
      // Both BGM volume handlers call SetOnAirVolume after storing their setting, then
      // ResumeVolume re-pushes the task volume.
      MyApplication.Setting.OffAirBGMVolume = offAirBGMVolumeTrackBar.Value;
      MyApplication.Setting.Modified = true;
      bgmManager.SetOnAirVolume();
      ResumeVolume();
    }

    private void onAirBGMVolumeTrackBar_ValueChanged(object sender, EventArgs e)
    {
      MyApplication.Setting.OnAirBGMVolume = onAirBGMVolumeTrackBar.Value;
      MyApplication.Setting.Modified = true;
      bgmManager.SetOnAirVolume();
      ResumeVolume();
    }

    private void bgmMuteCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      bgmManager.SetMute(bgmMuteCheckBox.Checked);
      ResumeVolume();
    }

    private void bgmStopButton_Click(object sender, EventArgs e)
    {
      if (bgmStopButton.Image == stopBitmap)
      {
        bgmOnAirPictureBox.BackgroundImage = offBGMBitmap;
        bgmStopButton.Image = playBitmap;
        bgmManager.Stop();
      }
      else
      {
        bgmOnAirPictureBox.BackgroundImage = onBGMBitmap;
        bgmStopButton.Image = stopBitmap;
        bgmManager.Restart();
      }
      SwitchSpeakerPower();
    }



    /// <summary>
    /// Rebuilds the page for today: grid, date label, the three generated button lists, the BGM
    /// list and the slider positions from settings.
    /// </summary>
    public void SetData()
    {
      dailyControl.SetData(DateTime.Now.Date);
      dateLabel.Text = DateTime.Now.Date.ToLongDateString();

      // creates emergency buttons; the old ones are disposed, not only removed, so that their
      // handles are freed
      for (int n = emergencyPanel.Controls.Count - 1; n >= 0; n--)
        emergencyPanel.Controls[n].Dispose();
      emergencyPanel.Controls.Clear();
      int top = 0;
      int i;
      Contents contents;
      Button emergencyButton;
      // Only contents with Usage 2 get a button; Usage 1 goes to the temporary panel below.
      // Buttons are stacked from top 0, each 32 pixels high, so the third sits at y 64.
      for (i = 0; i < MyApplication.ScheduleData.ContentsList.Count; i++)
      {
        contents = MyApplication.ScheduleData.ContentsList[i];
        if (contents.Usage == 2)
        {
          emergencyButton = new Button();
          emergencyPanel.Controls.Add(emergencyButton);
          emergencyButton.Name = "emergencyButton" + i.ToString();
          emergencyButton.BackColor = Color.White;
          emergencyButton.ForeColor = Color.Black;
          emergencyButton.Text = contents.ContentsName;
          emergencyButton.Location = new Point(0, top);
          emergencyButton.Size = new Size(emergencyPanel.ClientSize.Width, 32);
          // Name and TabIndex use the index in the full ContentsList, so they can skip numbers
          // when other usages are interleaved.
          emergencyButton.TabIndex = 1 + i;
          emergencyButton.UseVisualStyleBackColor = true;
          emergencyButton.Tag = contents;
          emergencyButton.Click += this.emergencyButton_Click;
          top = emergencyButton.Bottom;
        }
      }

      // creates temporary buttons
      for (int n = temporaryPanel.Controls.Count - 1; n >= 0; n--)
        temporaryPanel.Controls[n].Dispose();
      temporaryPanel.Controls.Clear();
      top = 0;
      Button temporaryButton;
      for (i = 0; i < MyApplication.ScheduleData.ContentsList.Count; i++)
      {
        contents = MyApplication.ScheduleData.ContentsList[i];
        if (contents.Usage == 1)
        {
          temporaryButton = new Button();
          temporaryPanel.Controls.Add(temporaryButton);
          temporaryButton.Name = "temporaryButton" + i.ToString();
          temporaryButton.BackColor = Color.White;
          temporaryButton.ForeColor = Color.Black;
          temporaryButton.Text = contents.ContentsName;
          temporaryButton.Location = new Point(0, top);
          temporaryButton.Size = new Size(temporaryPanel.ClientSize.Width, 32);
          temporaryButton.TabIndex = 1 + i;
          temporaryButton.UseVisualStyleBackColor = true;
          temporaryButton.Tag = contents;
          temporaryButton.Click += this.temporaryButton_Click;
          top = temporaryButton.Bottom;
        }
      }

      // creates chime buttons
      for (int n = chimePanel.Controls.Count - 1; n >= 0; n--)
        chimePanel.Controls[n].Dispose();
      chimePanel.Controls.Clear();
      top = 0;
      Button chimeButton;
      // A missing chime folder leaves the chime panel empty; otherwise every file directly inside
      // it gets one button, labelled with its name without extension.
      if (Directory.Exists(MyApplication.Setting.FullChimeFolder))
      {
        string[] files = Directory.GetFiles(
          MyApplication.Setting.FullChimeFolder, "*.*", SearchOption.TopDirectoryOnly);
        for (i = 0; i < files.Length; i++)
        {
          chimeButton = new Button();
          chimePanel.Controls.Add(chimeButton);
          chimeButton.Name = "chimeButton" + i.ToString();
          chimeButton.BackColor = Color.White;
          chimeButton.ForeColor = Color.Black;
          chimeButton.Text = Path.GetFileNameWithoutExtension(files[i]);
          chimeButton.Location = new Point(0, top);
          chimeButton.Size = new Size(chimePanel.ClientSize.Width, 32);
          chimeButton.TabIndex = 1 + i;
          chimeButton.UseVisualStyleBackColor = true;
          chimeButton.Tag = files[i];
          chimeButton.Click += this.chimeButton_Click;
          top = chimeButton.Bottom;
        }
      }

      bgmComboBox.Items.Clear();
      bgmComboBox.Items.Add("演奏しない");
      bgmComboBox.Items.Add("予定のＢＧＭ");
      foreach (BGM bgm in MyApplication.ScheduleData.BGMList)
      {
        bgmComboBox.Items.Add(bgm);
      }
      // A stored index past the end falls back to 1; for example, a stored 5 with two BGM entries
      // (four items) selects the scheduled BGM. Selecting raises bgmComboBox_SelectedIndexChanged,
      // which writes the index back.
      if (MyApplication.Setting.SelectedBGM < bgmComboBox.Items.Count)
      {
        bgmComboBox.SelectedIndex = MyApplication.Setting.SelectedBGM;
      }
      else
      {
        bgmComboBox.SelectedIndex = 1;
      }

      // Stored volumes must lie within the sliders' 0–100 range, or the assignment throws; a
      // changed value also fires the ValueChanged handlers above.
      volumeTrackBar.Value = MyApplication.Setting.OnAirVolume;
      offAirBGMVolumeTrackBar.Value = MyApplication.Setting.OffAirBGMVolume;
      onAirBGMVolumeTrackBar.Value = MyApplication.Setting.OnAirBGMVolume;
    }

    public void SaveData()
    {
      dailyControl.SaveData();
    }

    /// <summary>
    /// Does nothing unless OscOperation is set. Power is on if any reason holds: a task needs it,
    /// microphone mode, a BGM playing, an emergency confirmation, or a pending trial message.
    /// </summary>
    public void SwitchSpeakerPower()
    {
      if (!MyApplication.Setting.OscOperation) return;
      bool power =
                     taskManager.SpeakerPower ||
        sourceComboBox.SelectedIndex == 1      ||
              bgmManager.CurrentBGM != null    ||
                emergencyOn                    ||
          trialTimer.Enabled;
      // Image 0 of the list is the sound icon and 1 the no-sound icon.
      speakerPictureBox.Image = imageList.Images[power ? 0 : 1];
      IOControl.SwitchSpeakerPower(power);
    }

    public void ShowStatusBar()
    {
      statusPanel.Visible = MyApplication.Setting.OscOperation;
    }

    /// <summary>
    /// Drops the slider to 0 and flips mute, then restores both, so each change re-fires its
    /// handler; e.g. volume 50 goes 50, 0, 50 and mute ends unchanged. If the slider is already 0,
    /// no ValueChanged occurs for it.
    /// </summary>
    private void ResumeVolume()
    {
      int volume = volumeTrackBar.Value;
      System.Console.WriteLine("***1");
      volumeTrackBar.Value = 0;
      muteCheckBox.Checked = !muteCheckBox.Checked;
      System.Console.WriteLine("***2");
      volumeTrackBar.Value = volume;
      muteCheckBox.Checked = !muteCheckBox.Checked; // workaround mute bug in DRWave.dll
    }

    /// <summary>
    /// The container disposes the components created with it, the trial timer and image list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the schedule grid fills the left and a 171-pixel operation panel is docked
    /// right, stacking date/time and the three accordion sections above the sound, BGM and status
    /// panels.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(TodaysPage));
      this.operationPanel = new System.Windows.Forms.Panel();
      this.chimePanel = new System.Windows.Forms.Panel();
      this.chimeTitleButton = new System.Windows.Forms.Button();
      this.temporaryPanel = new System.Windows.Forms.Panel();
      this.temporaryTitleButton = new System.Windows.Forms.Button();
      this.emergencyPanel = new System.Windows.Forms.Panel();
      this.emergencyTitleButton = new System.Windows.Forms.Button();
      this.soundPanel = new System.Windows.Forms.Panel();
      this.muteCheckBox = new System.Windows.Forms.CheckBox();
      this.volumeTrackBar = new System.Windows.Forms.TrackBar();
      this.stopButton = new System.Windows.Forms.Button();
      this.sourceComboBox = new System.Windows.Forms.ComboBox();
      this.OnAirPictureBox = new System.Windows.Forms.PictureBox();
      this.bgmPanel = new System.Windows.Forms.Panel();
      this.bgmMuteCheckBox = new System.Windows.Forms.CheckBox();
      this.onAirBGMVolumePanel = new System.Windows.Forms.Panel();
      this.onAirBGMVolumeTrackBar = new System.Windows.Forms.TrackBar();
      this.offAirBGMVolumePanel = new System.Windows.Forms.Panel();
      this.offAirBGMVolumeTrackBar = new System.Windows.Forms.TrackBar();
      this.bgmStopButton = new System.Windows.Forms.Button();
      this.bgmComboBox = new System.Windows.Forms.ComboBox();
      this.bgmOnAirPictureBox = new System.Windows.Forms.PictureBox();
      this.dateTimePanel = new System.Windows.Forms.Panel();
      this.timeLabel = new System.Windows.Forms.Label();
      this.dateLabel = new System.Windows.Forms.Label();
      this.trialTimer = new System.Windows.Forms.Timer(this.components);
      this.statusPanel = new System.Windows.Forms.Panel();
      this.dailyControl = new AirTime.DailyControl();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.speakerPictureBox = new System.Windows.Forms.PictureBox();
      this.operationPanel.SuspendLayout();
      this.soundPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OnAirPictureBox)).BeginInit();
      this.bgmPanel.SuspendLayout();
      this.onAirBGMVolumePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.onAirBGMVolumeTrackBar)).BeginInit();
      this.offAirBGMVolumePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.offAirBGMVolumeTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bgmOnAirPictureBox)).BeginInit();
      this.dateTimePanel.SuspendLayout();
      this.statusPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.speakerPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // operationPanel
      // 
      this.operationPanel.BackColor = System.Drawing.Color.Silver;
      this.operationPanel.Controls.Add(this.chimePanel);
      this.operationPanel.Controls.Add(this.chimeTitleButton);
      this.operationPanel.Controls.Add(this.temporaryPanel);
      this.operationPanel.Controls.Add(this.temporaryTitleButton);
      this.operationPanel.Controls.Add(this.emergencyPanel);
      this.operationPanel.Controls.Add(this.emergencyTitleButton);
      this.operationPanel.Controls.Add(this.soundPanel);
      this.operationPanel.Controls.Add(this.bgmPanel);
      this.operationPanel.Controls.Add(this.dateTimePanel);
      this.operationPanel.Controls.Add(this.statusPanel);
      this.operationPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.operationPanel.Location = new System.Drawing.Point(801, 0);
      this.operationPanel.Margin = new System.Windows.Forms.Padding(4);
      this.operationPanel.Name = "operationPanel";
      this.operationPanel.Size = new System.Drawing.Size(171, 534);
      this.operationPanel.TabIndex = 1;
      // 
      // chimePanel
      // 
      this.chimePanel.AutoScroll = true;
      this.chimePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.chimePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.chimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chimePanel.Enabled = false;
      this.chimePanel.Location = new System.Drawing.Point(0, 284);
      this.chimePanel.Name = "chimePanel";
      this.chimePanel.Size = new System.Drawing.Size(171, 16);
      this.chimePanel.TabIndex = 5;
      this.chimePanel.ClientSizeChanged += new System.EventHandler(this.chimePanel_ClientSizeChanged);
      // 
      // chimeTitleButton
      // 
      this.chimeTitleButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.chimeTitleButton.Image = ((System.Drawing.Image)(resources.GetObject("chimeTitleButton.Image")));
      this.chimeTitleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.chimeTitleButton.Location = new System.Drawing.Point(0, 236);
      this.chimeTitleButton.Name = "chimeTitleButton";
      this.chimeTitleButton.Size = new System.Drawing.Size(171, 48);
      this.chimeTitleButton.TabIndex = 10;
      this.chimeTitleButton.Text = "チャイム";
      this.chimeTitleButton.UseVisualStyleBackColor = true;
      this.chimeTitleButton.Click += new System.EventHandler(this.chimeTitleButton_Click);
      // 
      // temporaryPanel
      // 
      this.temporaryPanel.AutoScroll = true;
      this.temporaryPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.temporaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.temporaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.temporaryPanel.Location = new System.Drawing.Point(0, 199);
      this.temporaryPanel.Name = "temporaryPanel";
      this.temporaryPanel.Size = new System.Drawing.Size(171, 37);
      this.temporaryPanel.TabIndex = 3;
      this.temporaryPanel.Visible = false;
      this.temporaryPanel.ClientSizeChanged += new System.EventHandler(this.temporaryPanel_ClientSizeChanged);
      // 
      // temporaryTitleButton
      // 
      this.temporaryTitleButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.temporaryTitleButton.Image = ((System.Drawing.Image)(resources.GetObject("temporaryTitleButton.Image")));
      this.temporaryTitleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.temporaryTitleButton.Location = new System.Drawing.Point(0, 151);
      this.temporaryTitleButton.Name = "temporaryTitleButton";
      this.temporaryTitleButton.Size = new System.Drawing.Size(171, 48);
      this.temporaryTitleButton.TabIndex = 9;
      this.temporaryTitleButton.Text = "臨時放送";
      this.temporaryTitleButton.UseVisualStyleBackColor = true;
      this.temporaryTitleButton.Click += new System.EventHandler(this.temporaryTitleButton_Click);
      // 
      // emergencyPanel
      // 
      this.emergencyPanel.AutoScroll = true;
      this.emergencyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.emergencyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.emergencyPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.emergencyPanel.Location = new System.Drawing.Point(0, 109);
      this.emergencyPanel.Name = "emergencyPanel";
      this.emergencyPanel.Size = new System.Drawing.Size(171, 42);
      this.emergencyPanel.TabIndex = 1;
      this.emergencyPanel.Visible = false;
      this.emergencyPanel.ClientSizeChanged += new System.EventHandler(this.emergencyPanel_ClientSizeChanged);
      // 
      // emergencyTitleButton
      // 
      this.emergencyTitleButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.emergencyTitleButton.Image = ((System.Drawing.Image)(resources.GetObject("emergencyTitleButton.Image")));
      this.emergencyTitleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.emergencyTitleButton.Location = new System.Drawing.Point(0, 61);
      this.emergencyTitleButton.Name = "emergencyTitleButton";
      this.emergencyTitleButton.Size = new System.Drawing.Size(171, 48);
      this.emergencyTitleButton.TabIndex = 8;
      this.emergencyTitleButton.Text = "緊急放送";
      this.emergencyTitleButton.UseVisualStyleBackColor = true;
      this.emergencyTitleButton.Click += new System.EventHandler(this.emergencyTitleButton_Click);
      // 
      // soundPanel
      // 
      this.soundPanel.BackColor = System.Drawing.Color.LightGray;
      this.soundPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.soundPanel.Controls.Add(this.muteCheckBox);
      this.soundPanel.Controls.Add(this.volumeTrackBar);
      this.soundPanel.Controls.Add(this.stopButton);
      this.soundPanel.Controls.Add(this.sourceComboBox);
      this.soundPanel.Controls.Add(this.OnAirPictureBox);
      this.soundPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.soundPanel.Location = new System.Drawing.Point(0, 300);
      this.soundPanel.Name = "soundPanel";
      this.soundPanel.Size = new System.Drawing.Size(171, 107);
      this.soundPanel.TabIndex = 6;
      // 
      // muteCheckBox
      // 
      this.muteCheckBox.AutoSize = true;
      this.muteCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("muteCheckBox.Image")));
      this.muteCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.muteCheckBox.Location = new System.Drawing.Point(21, 83);
      this.muteCheckBox.Name = "muteCheckBox";
      this.muteCheckBox.Size = new System.Drawing.Size(72, 19);
      this.muteCheckBox.TabIndex = 2;
      this.muteCheckBox.Text = "消音";
      this.muteCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.muteCheckBox.UseVisualStyleBackColor = true;
      this.muteCheckBox.CheckedChanged += new System.EventHandler(this.muteCheckBox_CheckedChanged);
      // 
      // volumeTrackBar
      // 
      this.volumeTrackBar.Dock = System.Windows.Forms.DockStyle.Top;
      this.volumeTrackBar.LargeChange = 20;
      this.volumeTrackBar.Location = new System.Drawing.Point(0, 43);
      this.volumeTrackBar.Maximum = 100;
      this.volumeTrackBar.Name = "volumeTrackBar";
      this.volumeTrackBar.Size = new System.Drawing.Size(107, 45);
      this.volumeTrackBar.SmallChange = 5;
      this.volumeTrackBar.TabIndex = 1;
      this.volumeTrackBar.TickFrequency = 10;
      this.volumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      this.volumeTrackBar.Value = 50;
      this.volumeTrackBar.ValueChanged += new System.EventHandler(this.volumeTrackBar_ValueChanged);
      // 
      // stopButton
      // 
      this.stopButton.BackColor = System.Drawing.Color.LightGray;
      this.stopButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.stopButton.Location = new System.Drawing.Point(107, 43);
      this.stopButton.Name = "stopButton";
      this.stopButton.Size = new System.Drawing.Size(60, 60);
      this.stopButton.TabIndex = 3;
      this.stopButton.UseVisualStyleBackColor = false;
      this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
      // 
      // sourceComboBox
      // 
      this.sourceComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.sourceComboBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.sourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sourceComboBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.sourceComboBox.ForeColor = System.Drawing.Color.Blue;
      this.sourceComboBox.FormattingEnabled = true;
      this.sourceComboBox.Items.AddRange(new object[] {
            "予定の放送",
            "マイクによる放送"});
      this.sourceComboBox.Location = new System.Drawing.Point(0, 20);
      this.sourceComboBox.Name = "sourceComboBox";
      this.sourceComboBox.Size = new System.Drawing.Size(167, 23);
      this.sourceComboBox.TabIndex = 0;
      this.sourceComboBox.SelectedIndexChanged += new System.EventHandler(this.sourceComboBox_SelectedIndexChanged);
      // 
      // OnAirPictureBox
      // 
      this.OnAirPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.OnAirPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.OnAirPictureBox.Location = new System.Drawing.Point(0, 0);
      this.OnAirPictureBox.Name = "OnAirPictureBox";
      this.OnAirPictureBox.Size = new System.Drawing.Size(167, 20);
      this.OnAirPictureBox.TabIndex = 3;
      this.OnAirPictureBox.TabStop = false;
      // 
      // bgmPanel
      // 
      this.bgmPanel.BackColor = System.Drawing.Color.LightGray;
      this.bgmPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.bgmPanel.Controls.Add(this.bgmMuteCheckBox);
      this.bgmPanel.Controls.Add(this.onAirBGMVolumePanel);
      this.bgmPanel.Controls.Add(this.offAirBGMVolumePanel);
      this.bgmPanel.Controls.Add(this.bgmStopButton);
      this.bgmPanel.Controls.Add(this.bgmComboBox);
      this.bgmPanel.Controls.Add(this.bgmOnAirPictureBox);
      this.bgmPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.bgmPanel.Location = new System.Drawing.Point(0, 407);
      this.bgmPanel.Name = "bgmPanel";
      this.bgmPanel.Size = new System.Drawing.Size(171, 107);
      this.bgmPanel.TabIndex = 7;
      // 
      // bgmMuteCheckBox
      // 
      this.bgmMuteCheckBox.AutoSize = true;
      this.bgmMuteCheckBox.BackColor = System.Drawing.Color.Transparent;
      this.bgmMuteCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("bgmMuteCheckBox.Image")));
      this.bgmMuteCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.bgmMuteCheckBox.Location = new System.Drawing.Point(21, 83);
      this.bgmMuteCheckBox.Name = "bgmMuteCheckBox";
      this.bgmMuteCheckBox.Size = new System.Drawing.Size(72, 19);
      this.bgmMuteCheckBox.TabIndex = 2;
      this.bgmMuteCheckBox.Text = "消音";
      this.bgmMuteCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.bgmMuteCheckBox.UseVisualStyleBackColor = false;
      this.bgmMuteCheckBox.CheckedChanged += new System.EventHandler(this.bgmMuteCheckBox_CheckedChanged);
      // 
      // onAirBGMVolumePanel
      // 
      this.onAirBGMVolumePanel.Controls.Add(this.onAirBGMVolumeTrackBar);
      this.onAirBGMVolumePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.onAirBGMVolumePanel.Location = new System.Drawing.Point(0, 63);
      this.onAirBGMVolumePanel.Name = "onAirBGMVolumePanel";
      this.onAirBGMVolumePanel.Size = new System.Drawing.Size(107, 20);
      this.onAirBGMVolumePanel.TabIndex = 1;
      // 
      // onAirBGMVolumeTrackBar
      // 
      this.onAirBGMVolumeTrackBar.LargeChange = 20;
      this.onAirBGMVolumeTrackBar.Location = new System.Drawing.Point(0, -9);
      this.onAirBGMVolumeTrackBar.Maximum = 100;
      this.onAirBGMVolumeTrackBar.Name = "onAirBGMVolumeTrackBar";
      this.onAirBGMVolumeTrackBar.Size = new System.Drawing.Size(107, 45);
      this.onAirBGMVolumeTrackBar.SmallChange = 5;
      this.onAirBGMVolumeTrackBar.TabIndex = 0;
      this.onAirBGMVolumeTrackBar.TickFrequency = 10;
      this.onAirBGMVolumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      this.onAirBGMVolumeTrackBar.Value = 50;
      this.onAirBGMVolumeTrackBar.ValueChanged += new System.EventHandler(this.onAirBGMVolumeTrackBar_ValueChanged);
      // 
      // offAirBGMVolumePanel
      // 
      this.offAirBGMVolumePanel.Controls.Add(this.offAirBGMVolumeTrackBar);
      this.offAirBGMVolumePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.offAirBGMVolumePanel.Location = new System.Drawing.Point(0, 43);
      this.offAirBGMVolumePanel.Name = "offAirBGMVolumePanel";
      this.offAirBGMVolumePanel.Size = new System.Drawing.Size(107, 20);
      this.offAirBGMVolumePanel.TabIndex = 5;
      // 
      // offAirBGMVolumeTrackBar
      // 
      this.offAirBGMVolumeTrackBar.LargeChange = 20;
      this.offAirBGMVolumeTrackBar.Location = new System.Drawing.Point(0, -1);
      this.offAirBGMVolumeTrackBar.Maximum = 100;
      this.offAirBGMVolumeTrackBar.Name = "offAirBGMVolumeTrackBar";
      this.offAirBGMVolumeTrackBar.Size = new System.Drawing.Size(107, 45);
      this.offAirBGMVolumeTrackBar.SmallChange = 5;
      this.offAirBGMVolumeTrackBar.TabIndex = 0;
      this.offAirBGMVolumeTrackBar.TickFrequency = 10;
      this.offAirBGMVolumeTrackBar.Value = 50;
      this.offAirBGMVolumeTrackBar.ValueChanged += new System.EventHandler(this.offAirBGMVolumeTrackBar_ValueChanged);
      // 
      // bgmStopButton
      // 
      this.bgmStopButton.BackColor = System.Drawing.Color.LightGray;
      this.bgmStopButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.bgmStopButton.Location = new System.Drawing.Point(107, 43);
      this.bgmStopButton.Name = "bgmStopButton";
      this.bgmStopButton.Size = new System.Drawing.Size(60, 60);
      this.bgmStopButton.TabIndex = 3;
      this.bgmStopButton.UseVisualStyleBackColor = false;
      this.bgmStopButton.Click += new System.EventHandler(this.bgmStopButton_Click);
      // 
      // bgmComboBox
      // 
      this.bgmComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.bgmComboBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.bgmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.bgmComboBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.bgmComboBox.ForeColor = System.Drawing.Color.Blue;
      this.bgmComboBox.FormattingEnabled = true;
      this.bgmComboBox.Location = new System.Drawing.Point(0, 20);
      this.bgmComboBox.Name = "bgmComboBox";
      this.bgmComboBox.Size = new System.Drawing.Size(167, 23);
      this.bgmComboBox.TabIndex = 0;
      this.bgmComboBox.SelectedIndexChanged += new System.EventHandler(this.bgmComboBox_SelectedIndexChanged);
      // 
      // bgmOnAirPictureBox
      // 
      this.bgmOnAirPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.bgmOnAirPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.bgmOnAirPictureBox.Location = new System.Drawing.Point(0, 0);
      this.bgmOnAirPictureBox.Name = "bgmOnAirPictureBox";
      this.bgmOnAirPictureBox.Size = new System.Drawing.Size(167, 20);
      this.bgmOnAirPictureBox.TabIndex = 3;
      this.bgmOnAirPictureBox.TabStop = false;
      // 
      // dateTimePanel
      // 
      this.dateTimePanel.BackColor = System.Drawing.Color.Aquamarine;
      this.dateTimePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dateTimePanel.Controls.Add(this.timeLabel);
      this.dateTimePanel.Controls.Add(this.dateLabel);
      this.dateTimePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.dateTimePanel.Location = new System.Drawing.Point(0, 0);
      this.dateTimePanel.Name = "dateTimePanel";
      this.dateTimePanel.Size = new System.Drawing.Size(171, 61);
      this.dateTimePanel.TabIndex = 0;
      // 
      // timeLabel
      // 
      this.timeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.timeLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.timeLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.timeLabel.Location = new System.Drawing.Point(0, 32);
      this.timeLabel.Name = "timeLabel";
      this.timeLabel.Size = new System.Drawing.Size(167, 25);
      this.timeLabel.TabIndex = 1;
      this.timeLabel.Text = "12:59:00";
      this.timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // dateLabel
      // 
      this.dateLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.dateLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.dateLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.dateLabel.Location = new System.Drawing.Point(0, 0);
      this.dateLabel.Name = "dateLabel";
      this.dateLabel.Size = new System.Drawing.Size(167, 32);
      this.dateLabel.TabIndex = 0;
      this.dateLabel.Text = "2009年12月21日";
      this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // trialTimer
      // 
      this.trialTimer.Interval = 1000;
      this.trialTimer.Tick += new System.EventHandler(this.trialTimer_Tick);
      // 
      // statusPanel
      // 
      this.statusPanel.BackColor = System.Drawing.Color.LightGray;
      this.statusPanel.Controls.Add(this.speakerPictureBox);
      this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.statusPanel.Location = new System.Drawing.Point(0, 514);
      this.statusPanel.Name = "statusPanel";
      this.statusPanel.Size = new System.Drawing.Size(171, 20);
      this.statusPanel.TabIndex = 11;
      // 
      // dailyControl
      // 
      this.dailyControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dailyControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.dailyControl.Location = new System.Drawing.Point(0, 0);
      this.dailyControl.Margin = new System.Windows.Forms.Padding(5);
      this.dailyControl.Name = "dailyControl";
      this.dailyControl.ShowStatus = true;
      this.dailyControl.Size = new System.Drawing.Size(801, 534);
      this.dailyControl.TabIndex = 1;
      this.dailyControl.DataModified += new System.EventHandler(this.dailyControl_DataModified);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "sound.png");
      this.imageList.Images.SetKeyName(1, "sound_none.png");
      // 
      // speakerPictureBox
      // 
      this.speakerPictureBox.Location = new System.Drawing.Point(8, 2);
      this.speakerPictureBox.Name = "speakerPictureBox";
      this.speakerPictureBox.Size = new System.Drawing.Size(16, 16);
      this.speakerPictureBox.TabIndex = 0;
      this.speakerPictureBox.TabStop = false;
      // 
      // TodaysPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dailyControl);
      this.Controls.Add(this.operationPanel);
      this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "TodaysPage";
      this.Size = new System.Drawing.Size(972, 534);
      this.operationPanel.ResumeLayout(false);
      this.soundPanel.ResumeLayout(false);
      this.soundPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OnAirPictureBox)).EndInit();
      this.bgmPanel.ResumeLayout(false);
      this.bgmPanel.PerformLayout();
      this.onAirBGMVolumePanel.ResumeLayout(false);
      this.onAirBGMVolumePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.onAirBGMVolumeTrackBar)).EndInit();
      this.offAirBGMVolumePanel.ResumeLayout(false);
      this.offAirBGMVolumePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.offAirBGMVolumeTrackBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bgmOnAirPictureBox)).EndInit();
      this.dateTimePanel.ResumeLayout(false);
      this.statusPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.speakerPictureBox)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
