/*
 * Exercises TaskManager's scheduling against a short and a long chime file, mapped to contents
 * codes 1 and 2. Each test builds tasks due one or two seconds ahead and passes them to
 * SetTaskQueue. It then pumps until a chosen task reaches Completed. Finally it compares the
 * ordered StatusChanged log of contents code, priority and result.
 */
using System.Collections.Generic;
using System.IO;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class TaskManagerTests
    {
        /// <summary>
        /// Every StatusChanged event appends "code:priority:result" here, so a test can assert the
        /// exact order of status changes across all its tasks.
        /// </summary>
        private readonly List<string> log = new List<string>();
        private readonly TaskManager manager;

        public TaskManagerTests()
        {
            // Called before the wave files are written, because they go into
            // MyApplication.Setting.FullChimeFolder.
            TestData.NewDataFolder();
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "short.wav"), 300);
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "long.wav"), 4000);
            // The tests choose a contents code to choose a play length: code 1 plays the short
            // chime, and code 2 plays the long one.
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 1, StartChimeFileName = "short.wav" });
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 2, StartChimeFileName = "long.wav" });
            manager = new TaskManager();
            // An empty handler gives SpeakerStateChanged a subscriber; only status changes are
            // recorded.
            manager.SpeakerStateChanged += (sender, e) => { };
            manager.StatusChanged += (sender, e) => log.Add(e.Task.ContentsCode + ":" + e.Task.Priority + ":" + e.Task.Result);
        }

        private static Task Due(int contentsCode, int secondsFromNow, int priority, bool allowLate = false)
        {
            // BeginTime and ModifiedTime get the same second, for example 36000 + 2 = 36002, so
            // the task counts as due at that second.
            int time = TestData.NowSecond() + secondsFromNow;
            return new Task { ContentsCode = contentsCode, BeginTime = time, ModifiedTime = time, Priority = priority, AllowLate = allowLate };
        }

        [Fact]
        public void ADueTaskPlaysToItsEndAndIsCompleted()
        {
            Task task = Due(1, 1, 5);
            manager.SetTaskQueue(new List<Task> { task });

            Assert.True(TestData.Pump(() => task.Result == TaskStatus.Completed));
            Assert.Equal(new[] { "1:5:2", "1:5:5" }, log);
        }

        [Fact]
        public void AHigherPriorityTaskInterruptsThePlayingOne()
        {
            // The long chime starts at +1 and is still playing when the priority-1 task comes due
            // at +2. A lower number wins here, so the log shows the low task interrupted before
            // the high one runs.
            Task low = Due(2, 1, 5);
            Task high = Due(1, 2, 1);
            manager.SetTaskQueue(new List<Task> { low, high });

            Assert.True(TestData.Pump(() => high.Result == TaskStatus.Completed));
            Assert.Equal(new[] { "2:5:2", "2:5:4", "1:1:2", "1:1:5" }, log);
        }

        [Fact]
        public void ALateTaskThatMayNotBeLateIsSkippedAndOneThatMayWaits()
        {
            // The long, priority-1 chime is still playing when both others come due. The one
            // without AllowLate ends as Skip, and the one with it waits for the chime to finish.
            Task playing = Due(2, 1, 1);
            Task skipped = Due(1, 2, 5);
            Task waiting = Due(1, 2, 6, true);
            manager.SetTaskQueue(new List<Task> { playing, skipped, waiting });

            Assert.True(TestData.Pump(() => waiting.Result == TaskStatus.Completed));
            Assert.Equal(TaskStatus.Skip, skipped.Result);
            Assert.Equal(new[] { "2:1:2", "1:5:3", "1:6:1", "2:1:5", "1:6:2", "1:6:5" }, log);
        }
    }
}
