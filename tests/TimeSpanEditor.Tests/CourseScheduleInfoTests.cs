/*
 * Tests for CourseScheduleInfo as one object: how day times copy between synced days and keep each
 * day's length, how the start choices and the end choices each keep only one flag set, how
 * validation messages follow those choices, and how the editing mode controls change tracking and
 * PropertyChanged.
 */
using System;
using GarneTix.Types;
using Xunit;

namespace TimeSpanEditor.Tests
{
    public class CourseScheduleInfoTests
    {
        /// <summary>
        /// Builds a time of day with zero seconds, so the expected values below read as plain hours
        /// and minutes.
        /// </summary>
        private static TimeSpan At(int Hours, int Minutes) { return new TimeSpan(Hours, Minutes, 0); }

        [Fact]
        public void DayTimesFollowSyncedDaysAndTheirStarts()
        {
            CourseScheduleInfo info = new CourseScheduleInfo();

            // Day 1 has no end yet, so the test expects the end to be set 30 minutes after the
            // start, 9:00 to 9:30, and copied to every synced day.
            info.Day1Start = At(9, 0);
            Assert.Equal(At(9, 0), info.Day7Start);
            Assert.Equal(At(9, 30), info.Day1End);
            Assert.Equal(At(9, 30), info.Day7End);

            // Changing a start on any synced day moves all synced starts, and each end keeps its
            // length: 9:00–9:30 becomes 10:00–10:30.
            info.Day2Start = At(10, 0);
            Assert.Equal(At(10, 0), info.Day1Start);
            Assert.Equal(At(10, 30), info.Day5End);

            // An end set on one synced day is copied to every synced day, so the span is now
            // 10:00–12:00.
            info.Day4End = At(12, 0);
            Assert.Equal(At(12, 0), info.Day1End);
            Assert.Equal(At(12, 0), info.Day7End);

            info.IsDay3TimeSynced = false;
            // Day 3 is no longer synced and keeps its two-hour span, 13:00 to 15:00, while days 1
            // and 7 stay at 10:00–12:00.
            info.Day3Start = At(13, 0);
            Assert.Equal(At(15, 0), info.Day3End);
            Assert.Equal(At(10, 0), info.Day1Start);
            Assert.Equal(At(12, 0), info.Day1End);

            // Synced days still keep their two hours, 8:00 to 10:00, and the unsynced day 3 is
            // left alone.
            info.Day1Start = At(8, 0);
            Assert.Equal(At(13, 0), info.Day3Start);
            Assert.Equal(At(10, 0), info.Day7End);

            // A null start is copied to synced days, but their ends stay as they were.
            info.Day1Start = null;
            Assert.Null(info.Day7Start);
            Assert.Equal(At(10, 0), info.Day7End);
            // With the end cleared first, clearing the start must leave the end null.
            info.Day3End = null;
            info.Day3Start = null;
            Assert.Null(info.Day3End);
        }

        [Fact]
        public void StartAndEndChoicesExcludeEachOther()
        {
            CourseScheduleInfo info = new CourseScheduleInfo();

            // Setting one flag in a group clears the others; the start flags and end flags are two
            // separate groups.
            info.IsStartDate = true;
            info.IsStartMarkingPeriod = true;
            Assert.False(info.IsStartDate);
            info.IsStartOfSchool = true;
            Assert.False(info.IsStartMarkingPeriod);

            info.IsEndDate = true;
            info.IsEndMarkingPeriod = true;
            Assert.False(info.IsEndDate);
            info.IsEndOfSchool = true;
            Assert.False(info.IsEndMarkingPeriod);
            Assert.True(info.IsStartOfSchool);
        }

        [Fact]
        public void ValidationNamesWhatIsMissing()
        {
            // Error gathers all missing fields, and the indexer gives one message per property,
            // checking only the start and end options that are chosen.
            CourseScheduleInfo info = new CourseScheduleInfo() { IsStartDate = true, IsEndMarkingPeriod = true };
            Assert.Contains("Unique Id is required.", info.Error);
            Assert.Contains("CourseId is required", info.Error);
            Assert.Contains("Starting Date is required", info.Error);
            Assert.Contains("Ending Marking Period is required", info.Error);
            Assert.Equal("Enter a unique Id", info["Id"]);
            Assert.Equal("Select a Start Date", info["StartDate"]);
            Assert.Equal("Enter the Ending Marking Period", info["EndMarkingPeriod"]);

            // Changing the choice moves validation to the newly chosen field.
            info.IsStartMarkingPeriod = true;
            info.IsEndDate = true;
            Assert.Null(info["StartDate"]);
            Assert.Equal("Enter the Starting Marking Period", info["StartMarkingPeriod"]);
            Assert.Equal("Select an End Date", info["EndDate"]);

            info.Id = "1";
            info.CourseId = "MATH-101";
            info.StartMarkingPeriod = 1;
            info.EndDate = new DateTime(2027, 6, 1);
            Assert.Null(info.Error);
            Assert.Null(info["Id"]);
        }

        [Fact]
        public void EditingModeFollowsChanges()
        {
            // The test expects Edit after a property change on a default instance.
            CourseScheduleInfo edited = new CourseScheduleInfo();
            edited.Id = "1";
            Assert.Equal(EditingModes.Edit, edited.EditingMode);

            // In Add mode, a change sets HasChangedSinceAdd but leaves the mode as Add.
            CourseScheduleInfo added = new CourseScheduleInfo() { EditingMode = EditingModes.Add };
            Assert.False(added.HasChangedSinceAdd);
            added.Id = "2";
            Assert.True(added.HasChangedSinceAdd);
            Assert.Equal(EditingModes.Add, added.EditingMode);

            // In Load mode, property sets raise no PropertyChanged event and the mode stays Load.
            CourseScheduleInfo loaded = new CourseScheduleInfo() { EditingMode = EditingModes.Load };
            int raised = 0;
            loaded.PropertyChanged += (sender, e) => raised++;
            loaded.Id = "3";
            Assert.Equal(0, raised);
            Assert.Equal(EditingModes.Load, loaded.EditingMode);
        }
    }
}
