/*
 * Drives scheduled audio playback from a 100 ms Windows Forms timer. Each tick refreshes the clock
 * and raises time and date events, then walks the pending queue to start one due task through the
 * sound player, marking others Late or Skip. Times are compared as seconds since midnight against
 * each task's ModifiedTime, and a lower Priority number wins. currentTask is shared by the tick
 * handler, the PlayEnd handler and the manual play methods, and status changes on the paths shown
 * are reported through OnStatusChanged. SetTaskQueue replaces future queue entries, Stop and
 * Restart suspend and resume scheduling, and speaker power is derived from the current task and
 * the queue head.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// タスクの実行を管理します
    /// </summary>
    public class TaskManager
    {
        /// <summary>
        /// サウンドプレーヤーです
        /// </summary>
        private SoundPlayer soundPlayer;

        /// <summary>
        /// 実行中のタスクです
        /// </summary>
        private Task currentTask;

        /// <summary>
        /// スピーカーの電源指令です
        /// </summary>
        private bool speakerPower;

        /// <summary>
        /// 中断中ならばTrueです
        /// </summary>
        private bool suspended;

        /// <summary>
        /// スピーカーの電源指令を取得します
        /// </summary>
        public bool SpeakerPower
        {
            get
            {
                return speakerPower;
            }
        }

        /// <summary>
        /// 日付が変わった時に発生します
        /// </summary>
        public event EventHandler DateChanged;

        /// <summary>
        /// 時間が変わった時に発生します
        /// </summary>
        public event EventHandler TimeChanged;

        /// <summary>
        /// スピーカーの電源指令が変わった時に発生します
        /// </summary>
        public event EventHandler SpeakerStateChanged;

        /// <summary>
        /// タスクのステータスが変わった時に発生します
        /// </summary>
        public event TaskEventHandler StatusChanged;

        /// <summary>
        /// 処理待ちタスクのキューです
        /// </summary>
        private List<Task> taskQueue = new List<Task>();

        /// <summary>
        /// 1/10秒周期で動く定期処理タイマーです
        /// </summary>
        private Timer timer = new Timer();

        /// <summary>
        /// 現在日時です
        /// </summary>
        private DateTime currentDateTime = DateTime.Now;

        /// <summary>
        /// タスクマネージャーのコンストラクタです
        /// </summary>
        public TaskManager()
        {
            soundPlayer = new SoundPlayer();
            // When a sound ends on its own, this handler marks the running task Completed and
            // re-evaluates speaker power.
            soundPlayer.PlayEnd += soundPlayer_PlayEnd;

            // Ticks are 100 ms apart, so a second change is seen within about a tenth of a second.
            timer.Interval = 100;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// タイマー周期で呼ばれ、時間の更新を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole handler and restarted at its end, so the 100 ms
            // interval counts from the end of each tick's work.
            timer.Stop();

            // 時間を更新する
            if (currentDateTime.Second != DateTime.Now.Second ||
                currentDateTime.Minute != DateTime.Now.Minute || currentDateTime.Hour != DateTime.Now.Hour)
            {
                // The date is compared before currentDateTime is overwritten below; after the
                // update the comparison could no longer see the change.
                bool dateChanged = (currentDateTime.Date != DateTime.Now.Date);
                if (TimeChanged != null)
                {
                    // Handlers of TimeChanged run while currentDateTime still holds the previous
                    // second; DateChanged is raised only after it is updated.
                    TimeChanged(this, new EventArgs());
                }
                currentDateTime = DateTime.Now;

                if (dateChanged)
                {
                    if (DateChanged != null)
                    {
                        DateChanged(this, new EventArgs());
                    }
                }
            }

            // 再生中のものがなければ次に再生するものを選ぶ
            if (!suspended && taskQueue.Count > 0)
            {
                // Seconds since midnight, 0 to 86399; for example 10:00:05 gives 36000 + 0 + 5 =
                // 36005.
                int currentSecond = currentDateTime.Hour * 3600 + currentDateTime.Minute * 60 + currentDateTime.Second;

                int findTopPriority = 0;
                Task nextTask = null;
                // findTopPriority is only advanced past tasks that stay queued as Late; removed
                // tasks shift the list, so the index is not advanced for them.
                while (findTopPriority < taskQueue.Count)
                {
                    // 現在時刻より後から予約されているタスクは無視する
                    Task task1 = taskQueue[findTopPriority];
                    // Once one task is not yet due, no later entry is examined, so the scan treats
                    // the queue as ordered by ModifiedTime.
                    if (task1.ModifiedTime > currentSecond)
                    {
                        break;
                    }

                    // A smaller Priority value preempts. Manual plays use -1, so only tasks with a
                    // Priority below -1 can interrupt them.
                    if (currentTask == null || currentTask.Priority > task1.Priority)
                    {
                        // 現在再生中のタスクより優先度が高い場合は確認を行う
                        // 現在のタスクより優先度の高いタスクが、発生する予定があれば飛ばさない
                        int endOfCurrentTask = currentSecond + task1.ExecuteTime;
                        bool needSkip = false;
                        // Only tasks due before task1 would finish are checked. Example: now
                        // 36000, task1 with Priority 2 and ExecuteTime 30, and a task due at 36020
                        // with Priority 1; the second task falls inside the window and outranks
                        // task1, so task1 is not started.
                        for (int i = findTopPriority + 1; i < taskQueue.Count; i++)
                        {
                            Task task2 = taskQueue[i];
                            if (task2.ModifiedTime > endOfCurrentTask)
                            {
                                break;
                            }

                            if (task2.Priority < task1.Priority)
                            {
                                needSkip = true;
                                break;
                            }
                        }

                        // 現在のタスクより優先度の高いタスクがなければ次に再生するタスクに設定して、ループを終了する
                        if (needSkip == false)
                        {
                            nextTask = task1;
                            break;
                        }
                    }

                    // 次に再生するタスクが見つからず、遅延できないなら削除する
                    // 実行中のタスクが入ることのあるリストから削除するため、foreach文が使用できない
                    if (task1.AllowLate == false)
                    {
                        // A task that cannot start and cannot run late is dropped at once and
                        // reported as Skip; the same index then points at the next entry.
                        taskQueue.RemoveAt(findTopPriority);

                        // ステータス変更を通知する
                        task1.Result = TaskStatus.Skip;
                        OnStatusChanged(task1);
                        continue;
                    }

                    // 次に再生するタスクが見つからず、遅延できて遅延中ではない場合は遅延させる
                    findTopPriority++;
                    // Late is reported only on the first tick that defers a task, so listeners are
                    // not notified every 100 ms.
                    if (task1.Result != TaskStatus.Late)
                    {
                        task1.Result = TaskStatus.Late;
                        OnStatusChanged(task1);
                    }
                }

                // 次に再生するタスクが決まったら再生を開始する
                if (nextTask != null)
                {
                    // The interrupted task is reported as Abort before the new task is reported as
                    // Executing.
                    StopCurrentTask();
                    StartNextTask(nextTask);

                    // キューから開始したタスクを削除する
                    taskQueue.Remove(nextTask);
                }
            }

            // 再生開始の直前ならば、OSCをONにする信号を送る
            CheckSpeakerPower();

            // 再度遅延処理開始
            timer.Start();
        }

        /// <summary>
        /// サウンドプレーヤーのPlayEndイベントで呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void soundPlayer_PlayEnd(object sender, EventArgs e)
        {
            // 再生中のタスクが無くなったので、タスクの状態を更新してスピーカーの電源を切る
            if (currentTask != null)
            {
                // Setting currentTask to null afterwards lets the next tick choose a new task and
                // lets CheckSpeakerPower switch the speaker off.
                currentTask.Result = TaskStatus.Completed;
                OnStatusChanged(currentTask);
                currentTask = null;
                CheckSpeakerPower();
            }
        }

        /// <summary>
        /// タイムテーブルに対する変更通知を受けます
        /// </summary>
        /// <param name="taskList"></param>
        public void SetTaskQueue(List<Task> taskList)
        {
            int currentSecond = currentDateTime.Hour * 3600 + currentDateTime.Minute * 60 + currentDateTime.Second;

            // キューからタスクを削除する(このときキューの順番が変わると廃止したタスクが再生されてしまう)
            int index = 0;
            // Entries already due stay in place and keep their order; only entries whose time has
            // not come yet are removed.
            while (index < taskQueue.Count)
            {
                // 後にあるならば削除する、現在時刻までのものはそのまま残す
                if (taskQueue[index].ModifiedTime > currentSecond)
                {
                    taskQueue.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }

            // キューにタスクを追加する(廃止しないタスクを対象とする)
            foreach (Task task in taskList)
            {
                // Incoming tasks are appended after the kept entries in taskList order. Tasks
                // marked Leave and tasks that are not yet later than the current second are not
                // queued.
                if (task.ModifiedTime > currentSecond && task.Modify != ModifyState.Leave)
                {
                    taskQueue.Add(task);
                }
            }
        }

        /// <summary>
        /// コンテンツの単独再生を行います
        /// </summary>
        /// <param name="contents">コンテンツマスターです</param>
        public void PlayContents(Contents contents)
        {
            // 実行中のタスクを停止させる
            StopCurrentTask();

            // コンテンツを再生する
            Task task = new Task();
            // The -1 codes mark an ad-hoc play; Priority -1 shields it from queued tasks whose
            // Priority is -1 or higher.
            task.CompositionCode = -1;
            task.ContentsCode = contents.ContentsCode;
            task.ExecuteTime = contents.ExecuteTime;
            task.Priority = -1;
            StartNextTask(task);

            // スピーカーの電源を入れる
            CheckSpeakerPower();
        }

        /// <summary>
        /// パス指定したファイルの再生を行います
        /// </summary>
        /// <param name="fileName">再生したいファイルの名前です</param>
        /// <param name="volume">ファイルの音量です</param>
        public void PlayFile(string fileName, int volume)
        {
            // 実行中のタスクを停止させる
            StopCurrentTask();

            // コンテンツ再生に必要最低限の情報を設定してステータス変更を通知する
            Task task = new Task();
            task.CompositionCode = -1;
            task.ContentsCode = -1;
            // ExecuteTime 0 means this play never widens the look-ahead window in timer_Tick.
            // Speaker power is not rechecked here, but the next tick's CheckSpeakerPower picks up
            // the new currentTask.
            task.ExecuteTime = 0;
            task.Priority = -1;
            currentTask = task;
            soundPlayer.PlayFile(fileName, MyApplication.Setting.OnAirVolume, volume);

            currentTask.Result = TaskStatus.Executing;
            OnStatusChanged(currentTask);
        }

        /// <summary>
        /// 再生を中断します
        /// </summary>
        public void Stop()
        {
            // The timer keeps running while suspended, so time and date events still fire but no
            // queued task is started.
            suspended = true;
            StopCurrentTask();
        }

        /// <summary>
        /// 再生の中断を解除します
        /// </summary>
        public void Restart()
        {
            int currentSecond = currentDateTime.Hour * 3600 + currentDateTime.Minute * 60 + currentDateTime.Second;

            // 再開時、実行できないタスクを削除する
            int index = 0;
            while (index < taskQueue.Count)
            {
                // 実行できないと廃止タスクは削除する、それ以外は遅延させる
                if (taskQueue[index].ModifiedTime < currentSecond && taskQueue[index].AllowLate == false)
                {
                    taskQueue.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }

            suspended = false;
            timer.Start();
        }

        /// <summary>
        /// オンエア音声の音量を操作します
        /// </summary>
        public void SetOnAirVolume()
        {
            // While muted the volume is left untouched, so the configured level is applied again
            // once mute is cleared.
            if (soundPlayer.Mute == false)
            {
                // ミュートでなければ音量を設定する
                soundPlayer.OnAirVolume = MyApplication.Setting.OnAirVolume;
            }
        }

        /// <summary>
        /// ミュートフラグを操作します
        /// </summary>
        /// <param name="value">ミュートなら真を設定してください</param>
        public void SetMute(bool value)
        {
            // 対象外のパラメーター設定＋音量の操作
            soundPlayer.Mute = value;
            // After unmuting, this call reapplies the configured on-air volume.
            SetOnAirVolume();
        }

        /// <summary>
        /// 現在実行中のタスクを停止します
        /// </summary>
        private void StopCurrentTask()
        {
            // 実行中のタスクがなければ何もしない
            if (currentTask == null)
            {
                return;
            }

            // ステータス変更を通知する
            currentTask.Result = TaskStatus.Abort;
            OnStatusChanged(currentTask);

            // 実行中のタスクなしで再生を停止する
            currentTask = null;
            // currentTask is cleared before the player is stopped, so a PlayEnd arriving
            // afterwards finds no task and does not mark the aborted task Completed.
            soundPlayer.Stop();
        }

        /// <summary>
        /// 次に再生するタスクを開始します
        /// </summary>
        /// <param name="nextTask">再生を開始したいタスクです</param>
        private void StartNextTask(Task nextTask)
        {
            // 実行中のタスクを確保して再生を開始させる
            currentTask = nextTask;
            // The contents record is looked up by ContentsCode at start time, and Executing is
            // reported only after playback has been requested.
            soundPlayer.PlayContents(MyApplication.GetContents(currentTask.ContentsCode), MyApplication.Setting.OnAirVolume);

            // ステータス変更を通知する
            currentTask.Result = TaskStatus.Executing;
            OnStatusChanged(currentTask);
        }

        /// <summary>
        /// タスクのステータス変更を受け取るデリゲートです
        /// </summary>
        public delegate void TaskEventHandler(object sender, TaskEventArgs e);

        /// <summary>
        /// イベントを発生させます
        /// </summary>
        /// <param name="task"></param>
        private void OnStatusChanged(Task task)
        {
            // 上位向けに通知する
            if (StatusChanged != null)
            {
                // A new argument object is built for each notification and carries the task whose
                // Result was just set.
                TaskEventArgs args = new TaskEventArgs();
                args.Task = task;
                StatusChanged(this, args);
            }
        }

        /// <summary>
        /// スピーカー電源の状態を確認し、必要ならば変更を発行します
        /// </summary>
        private void CheckSpeakerPower()
        {
            // 再生中のものがあれば真とする
            bool speaker = (currentTask != null);

            // 再生開始の直前ならOSCをONにするため真とする
            if (speaker == false && !suspended && taskQueue.Count > 0)
            {
                int currentSecond = currentDateTime.Hour * 3600 + currentDateTime.Minute * 60 + currentDateTime.Second;
                // The speaker turns on ahead of time when the queue head is due within
                // OscPreviousTime seconds. Example: now 36000, OscPreviousTime 5 and the head due
                // at 36004; 36004 < 36005, so power is requested.
                if (taskQueue[0].ModifiedTime < currentSecond + MyApplication.Setting.OscPreviousTime)
                {
                    speaker = true;
                }
            }

            // SpeakerStateChanged is raised only when the computed state differs from the stored
            // one, so repeated ticks with no change stay silent.
            if (speaker != speakerPower)
            {
                // 変更した場合は通知する
                speakerPower = speaker;
                SpeakerStateChanged(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// タスクの状態が変わった時に発生するイベントの情報です
    /// </summary>
    public class TaskEventArgs : EventArgs
    {
        /// <summary>
        /// タスクを取得します
        /// </summary>
        private Task task;
        public Task Task
        {
            get
            {
                return task;
            }
            set
            {
                task = value;
            }
        }
    }
}
