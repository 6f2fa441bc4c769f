/*
 * Holds one course schedule as a bindable object: an id and course id, seven weekdays each with an
 * enabled flag, a start and end time and a sync flag, plus a choice of how the schedule starts and
 * ends. Setters skip unchanged values, call OnPropertyChanged, and then cascade: a start change
 * moves that day's end, and a synced day's change is copied to the other synced days through
 * SyncStarts and SyncEnds, which share the SyncingTimes guard. Setting a start or end mode flag to
 * true clears its two siblings through SetStartType or SetEndType. Error and the string indexer
 * report missing required values for IDataErrorInfo.
 */
using System;
using System.ComponentModel;

namespace GarneTix.Types
{
    /// <summary>
    /// Validation goes through IDataErrorInfo: Error gives a whole-object summary and the indexer a
    /// message for one property name, both computed from the current fields on every read rather
    /// than stored.
    /// </summary>
    public class CourseScheduleInfo : BaseInfo , IDataErrorInfo
    {
        #region >> Private Variable Declarations

        /// <summary>
        /// Id and CourseId are required by Error; ScheduleDescription and IsRolling take part in no
        /// validation rule or cascade in this class.
        /// </summary>
        private string _Id;
        private string _CourseId;
        private string _ScheduleDescription;
        private bool _IsRolling;

        /// <summary>
        /// Per-day enabled flags for days 1 to 7; they are independent of the sync and time-shift
        /// logic below.
        /// </summary>
        private bool _IsDay1Enabled;
        private bool _IsDay2Enabled;
        private bool _IsDay3Enabled;
        private bool _IsDay4Enabled;
        private bool _IsDay5Enabled;
        private bool _IsDay6Enabled;
        private bool _IsDay7Enabled;

        /// <summary>
        /// Every day starts synced, so on a new instance setting any day's start or end copies it
        /// to all seven days until a day's flag is cleared; a day whose flag is false neither
        /// pushes its changes nor receives the others'.
        /// </summary>
        private bool _IsDay1TimeSynced = true;
        private bool _IsDay2TimeSynced = true;
        private bool _IsDay3TimeSynced = true;
        private bool _IsDay4TimeSynced = true;
        private bool _IsDay5TimeSynced = true;
        private bool _IsDay6TimeSynced = true;
        private bool _IsDay7TimeSynced = true;

        /// <summary>
        /// Time of day for each weekday's start and end; null means not set. A start assigned while
        /// its end is null gets an end 30 minutes later.
        /// </summary>
        private TimeSpan? _Day1Start = null;
        private TimeSpan? _Day1End = null;
        private TimeSpan? _Day2Start = null;
        private TimeSpan? _Day2End = null;
        private TimeSpan? _Day3Start = null;
        private TimeSpan? _Day3End = null;
        private TimeSpan? _Day4Start = null;
        private TimeSpan? _Day4End = null;
        private TimeSpan? _Day5Start = null;
        private TimeSpan? _Day5End = null;
        private TimeSpan? _Day6Start = null;
        private TimeSpan? _Day6End = null;
        private TimeSpan? _Day7Start = null;
        private TimeSpan? _Day7End = null;

        /// <summary>
        /// Start mode: once any of the three Is flags is set through its property, at most one of
        /// them is true, because SetStartType clears the others; StartDate and StartMarkingPeriod
        /// only matter to validation while their own flag is set.
        /// </summary>
        private bool _IsStartOfSchool;
        private bool _IsStartDate;
        private DateTime? _StartDate;
        private bool _IsStartMarkingPeriod;
        private int? _StartMarkingPeriod;

        /// <summary>
        /// End mode, kept exclusive by SetEndType in the same way as the start mode above.
        /// </summary>
        private bool _IsEndOfSchool;
        private bool _IsEndDate;
        private DateTime? _EndDate;
        private bool _IsEndMarkingPeriod;
        private int? _EndMarkingPeriod;

        /// <summary>
        /// Guard shared by SyncStarts and SyncEnds: while one is copying a time to the other days,
        /// calls that come back from the setters it invokes return at once, so only the outermost
        /// call does the copying and the end shifts done during a start copy are not spread by
        /// SyncEnds.
        /// </summary>
        private bool SyncingTimes = false;

        #endregion

        #region >> Property Declarations

        /// <summary>
        /// DataObjectField(true, false, false) marks Id as the primary key, not an identity and not
        /// nullable; every other property passes false for the key flag.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, false, false)]
        public string Id
        {
            get { return _Id; }
            // Each setter returns early on an equal value, so OnPropertyChanged fires only on a
            // real change; the plain properties below follow the same pattern.
            set { if (_Id == value) return; _Id = value; OnPropertyChanged("Id"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public string CourseId
        {
            get { return _CourseId; }
            set { if (_CourseId == value) return; _CourseId = value; OnPropertyChanged("CourseId"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public string ScheduleDescription
        {
            get { return _ScheduleDescription; }
            set { if (_ScheduleDescription == value) return; _ScheduleDescription = value; OnPropertyChanged("ScheduleDescription"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsRolling
        {
            get { return _IsRolling; }
            set { if (_IsRolling == value) return; _IsRolling = value; OnPropertyChanged("IsRolling"); }
        }

        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay1Enabled
        {
            get { return _IsDay1Enabled; }
            set { if (_IsDay1Enabled == value) return; _IsDay1Enabled = value; OnPropertyChanged("IsDay1Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay2Enabled
        {
            get { return _IsDay2Enabled; }
            set { if (_IsDay2Enabled == value) return; _IsDay2Enabled = value; OnPropertyChanged("IsDay2Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay3Enabled
        {
            get { return _IsDay3Enabled; }
            set { if (_IsDay3Enabled == value) return; _IsDay3Enabled = value; OnPropertyChanged("IsDay3Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay4Enabled
        {
            get { return _IsDay4Enabled; }
            set { if (_IsDay4Enabled == value) return; _IsDay4Enabled = value; OnPropertyChanged("IsDay4Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay5Enabled
        {
            get { return _IsDay5Enabled; }
            set { if (_IsDay5Enabled == value) return; _IsDay5Enabled = value; OnPropertyChanged("IsDay5Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay6Enabled
        {
            get { return _IsDay6Enabled; }
            set { if (_IsDay6Enabled == value) return; _IsDay6Enabled = value; OnPropertyChanged("IsDay6Enabled"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay7Enabled
        {
            get { return _IsDay7Enabled; }
            set { if (_IsDay7Enabled == value) return; _IsDay7Enabled = value; OnPropertyChanged("IsDay7Enabled"); }
        }

        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay1TimeSynced
        {
            get { return _IsDay1TimeSynced; }
            set { if (_IsDay1TimeSynced == value) return; _IsDay1TimeSynced = value; OnPropertyChanged("IsDay1TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay2TimeSynced
        {
            get { return _IsDay2TimeSynced; }
            set { if (_IsDay2TimeSynced == value) return; _IsDay2TimeSynced = value; OnPropertyChanged("IsDay2TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay3TimeSynced
        {
            get { return _IsDay3TimeSynced; }
            set { if (_IsDay3TimeSynced == value) return; _IsDay3TimeSynced = value; OnPropertyChanged("IsDay3TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay4TimeSynced
        {
            get { return _IsDay4TimeSynced; }
            set { if (_IsDay4TimeSynced == value) return; _IsDay4TimeSynced = value; OnPropertyChanged("IsDay4TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay5TimeSynced
        {
            get { return _IsDay5TimeSynced; }
            set { if (_IsDay5TimeSynced == value) return; _IsDay5TimeSynced = value; OnPropertyChanged("IsDay5TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay6TimeSynced
        {
            get { return _IsDay6TimeSynced; }
            set { if (_IsDay6TimeSynced == value) return; _IsDay6TimeSynced = value; OnPropertyChanged("IsDay6TimeSynced"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsDay7TimeSynced
        {
            get { return _IsDay7TimeSynced; }
            set { if (_IsDay7TimeSynced == value) return; _IsDay7TimeSynced = value; OnPropertyChanged("IsDay7TimeSynced"); }
        }

        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day1Start
        {
            get { return _Day1Start; }
            set
            {
                // Equality on TimeSpan? treats two nulls as equal, so assigning null to an unset
                // start does nothing at all.
                if (_Day1Start == value) return;
                // Previous start, kept so the end can be moved by the same amount the start moves.
                TimeSpan? OldDay1Start = null;
                if (_Day1Start != null) OldDay1Start = new TimeSpan(_Day1Start.Value.Ticks);
                _Day1Start = value;
                // The start's notification is raised before syncing and end adjustment, so
                // listeners see the start change before any end change.
                OnPropertyChanged("Day1Start");
                // A synced day copies the new start, including null, to every other synced day;
                // this happens before this day's end is adjusted, so the later end assignment
                // reaches SyncEnds with the guard already released.
                if (_IsDay1TimeSynced) SyncStarts(_Day1Start);
                // Clearing the start leaves the end as it was.
                if (value == null) return;
                if (_Day1End == null )
                {
                    // No end yet: default to 30 minutes after the start, e.g. 08:00 gives 08:30.
                    // TimeSpan.Add does not wrap at midnight, so 23:50 gives 1.00:20.
                    Day1End = value.Value.Add(new TimeSpan(0, 30,0));
                }
                else
                {
                    // Both times known: the end shifts by the start's change, keeping the length.
                    // If the start was null before but the end was set, the end is kept unchanged.
                    if (OldDay1Start != null)
                    {
                        // Example: 09:00 to 09:45 moved to 10:00 gives a change of 1:00 and an end
                        // of 10:45. With day 1 synced, the other synced days have already shifted
                        // their own ends by their own start change, and this assignment then
                        // copies 10:45 to every synced day's end through SyncEnds.
                        Day1End = _Day1End.Value.Add(value.Value.Subtract(OldDay1Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day1End
        {
            get { return _Day1End; }
            // A synced day copies a new end, including null, to the ends of all synced days;
            // changing an end never moves a start.
            set { if (_Day1End == value) return; _Day1End = value; OnPropertyChanged("Day1End"); if (_IsDay1TimeSynced) SyncEnds(_Day1End); }
        }
        /// <summary>
        /// Day2Start to Day7Start repeat Day1Start's logic for their own day, using that day's old
        /// start, end and sync flag.
        /// </summary>
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day2Start
        {
            get { return _Day2Start; }
            set
            {
                if (_Day2Start == value) return;
                TimeSpan? OldDay2Start = null;
                if (_Day2Start != null) OldDay2Start = new TimeSpan(_Day2Start.Value.Ticks);
                _Day2Start = value;
                OnPropertyChanged("Day2Start");
                if (_IsDay2TimeSynced) SyncStarts(_Day2Start);
                if (value == null) return;
                if (_Day2End == null)
                {
                    Day2End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay2Start != null)
                    {
                        // Same end shift as day 1: the end moves by the difference between the new
                        // and old start.
                        Day2End = _Day2End.Value.Add(value.Value.Subtract(OldDay2Start.Value));
                    }
                }
            }
        }
        /// <summary>
        /// Day2End to Day7End repeat Day1End for their own day and sync flag.
        /// </summary>
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day2End
        {
            get { return _Day2End; }
            set { if (_Day2End == value) return; _Day2End = value; OnPropertyChanged("Day2End"); if (_IsDay2TimeSynced) SyncEnds(_Day2End); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day3Start
        {
            get { return _Day3Start; }
            set
            {
                if (_Day3Start == value) return;
                TimeSpan? OldDay3Start = null;
                if (_Day3Start != null) OldDay3Start = new TimeSpan(_Day3Start.Value.Ticks);
                _Day3Start = value;
                OnPropertyChanged("Day3Start");
                if (_IsDay3TimeSynced) SyncStarts(_Day3Start);
                if (value == null) return;
                if (_Day3End == null)
                {
                    Day3End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay3Start != null)
                    {
                        Day3End = _Day3End.Value.Add(value.Value.Subtract(OldDay3Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day3End
        {
            get { return _Day3End; }
            set { if (_Day3End == value) return; _Day3End = value; OnPropertyChanged("Day3End"); if (_IsDay3TimeSynced) SyncEnds(_Day3End); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day4Start
        {
            get { return _Day4Start; }
            set
            {
                if (_Day4Start == value) return;
                TimeSpan? OldDay4Start = null;
                if (_Day4Start != null) OldDay4Start = new TimeSpan(_Day4Start.Value.Ticks);
                _Day4Start = value;
                OnPropertyChanged("Day4Start");
                if (_IsDay4TimeSynced) SyncStarts(_Day4Start);
                if (value == null) return;
                if (_Day4End == null)
                {
                    Day4End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay4Start != null)
                    {
                        Day4End = _Day4End.Value.Add(value.Value.Subtract(OldDay4Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day4End
        {
            get { return _Day4End; }
            set { if (_Day4End == value) return; _Day4End = value; OnPropertyChanged("Day4End"); if (_IsDay4TimeSynced) SyncEnds(_Day4End); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day5Start
        {
            get { return _Day5Start; }
            set
            {
                if (_Day5Start == value) return;
                TimeSpan? OldDay5Start = null;
                if (_Day5Start != null) OldDay5Start = new TimeSpan(_Day5Start.Value.Ticks);
                _Day5Start = value;
                OnPropertyChanged("Day5Start");
                if (_IsDay5TimeSynced) SyncStarts(_Day5Start);
                if (value == null) return;
                if (_Day5End == null)
                {
                    Day5End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay5Start != null)
                    {
                        Day5End = _Day5End.Value.Add(value.Value.Subtract(OldDay5Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day5End
        {
            get { return _Day5End; }
            set { if (_Day5End == value) return; _Day5End = value; OnPropertyChanged("Day5End"); if (_IsDay5TimeSynced) SyncEnds(_Day5End); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day6Start
        {
            get { return _Day6Start; }
            set
            {
                if (_Day6Start == value) return;
                TimeSpan? OldDay6Start = null;
                if (_Day6Start != null) OldDay6Start = new TimeSpan(_Day6Start.Value.Ticks);
                _Day6Start = value;
                OnPropertyChanged("Day6Start");
                if (_IsDay6TimeSynced) SyncStarts(_Day6Start);
                if (value == null) return;
                if (_Day6End == null)
                {
                    Day6End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay6Start != null)
                    {
                        Day6End = _Day6End.Value.Add(value.Value.Subtract(OldDay6Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day6End
        {
            get { return _Day6End; }
            set { if (_Day6End == value) return; _Day6End = value; OnPropertyChanged("Day6End"); if (_IsDay6TimeSynced) SyncEnds(_Day6End); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day7Start
        {
            get { return _Day7Start; }
            set
            {
                if (_Day7Start == value) return;
                TimeSpan? OldDay7Start = null;
                if (_Day7Start != null) OldDay7Start = new TimeSpan(_Day7Start.Value.Ticks);
                _Day7Start = value;
                OnPropertyChanged("Day7Start");
                if (_IsDay7TimeSynced) SyncStarts(_Day7Start);
                if (value == null) return;
                if (_Day7End == null)
                {
                    Day7End = value.Value.Add(new TimeSpan(0, 30, 0));
                }
                else
                {
                    if (OldDay7Start != null)
                    {
                        Day7End = _Day7End.Value.Add(value.Value.Subtract(OldDay7Start.Value));
                    }
                }
            }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public TimeSpan? Day7End
        {
            get { return _Day7End; }
            set { if (_Day7End == value) return; _Day7End = value; OnPropertyChanged("Day7End"); if (_IsDay7TimeSynced) SyncEnds(_Day7End); }
        }

        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsStartOfSchool
        {
            get { return _IsStartOfSchool; }
            // Setting this true clears the other two start modes through SetStartType; setting it
            // false clears nothing, so all three may end up false.
            set { if (_IsStartOfSchool == value) return; _IsStartOfSchool = value; OnPropertyChanged("IsStartOfSchool"); if (value) SetStartType("IsStartOfSchool"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsStartDate
        {
            get { return _IsStartDate; }
            set { if (_IsStartDate == value) return; _IsStartDate = value; OnPropertyChanged("IsStartDate"); if (value) SetStartType("IsStartDate"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public DateTime? StartDate
        {
            get { return _StartDate; }
            // Kept even while IsStartDate is false; it only affects validation while that flag is
            // set.
            set { if (_StartDate == value) return; _StartDate = value; OnPropertyChanged("StartDate"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsStartMarkingPeriod
        {
            get { return _IsStartMarkingPeriod; }
            set { if (_IsStartMarkingPeriod == value) return; _IsStartMarkingPeriod = value; OnPropertyChanged("IsStartMarkingPeriod"); if (value) SetStartType("IsStartMarkingPeriod"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public int? StartMarkingPeriod
        {
            get { return _StartMarkingPeriod; }
            set { if (_StartMarkingPeriod == value) return; _StartMarkingPeriod = value; OnPropertyChanged("StartMarkingPeriod"); }
        }

        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsEndOfSchool
        {
            get { return _IsEndOfSchool; }
            // Setting this true clears the other two end modes through SetEndType; setting it
            // false clears nothing.
            set { if (_IsEndOfSchool == value) return; _IsEndOfSchool = value; OnPropertyChanged("IsEndOfSchool"); if (value) SetEndType("IsEndOfSchool"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsEndDate
        {
            get { return _IsEndDate; }
            set { if (_IsEndDate == value) return; _IsEndDate = value; OnPropertyChanged("IsEndDate"); if (value) SetEndType("IsEndDate"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public DateTime? EndDate
        {
            get { return _EndDate; }
            set { if (_EndDate == value) return; _EndDate = value; OnPropertyChanged("EndDate"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public bool IsEndMarkingPeriod
        {
            get { return _IsEndMarkingPeriod; }
            set { if (_IsEndMarkingPeriod == value) return; _IsEndMarkingPeriod = value; OnPropertyChanged("IsEndMarkingPeriod"); if (value) SetEndType("IsEndMarkingPeriod"); }
        }
        [System.ComponentModel.DataObjectField(false, false, false)]
        public int? EndMarkingPeriod
        {
            get { return _EndMarkingPeriod; }
            set { if (_EndMarkingPeriod == value) return; _EndMarkingPeriod = value; OnPropertyChanged("EndMarkingPeriod"); }
        }

        #endregion

        #region >> IDataErrorInfo Code

        public string Error
        {
            get
            {
                // Builds a multi-line list of every failing rule; Id and CourseId are required
                // whatever mode is chosen.
                string result = "";
                if (String.IsNullOrWhiteSpace(_Id)) result = result + "Unique Id is required." + Environment.NewLine;
                if (String.IsNullOrWhiteSpace(_CourseId)) result = result + "CourseId is required" + Environment.NewLine;
                // Each failing rule appends its message and a newline; the date and marking-period
                // rules apply only while their mode flag is true, e.g. IsEndDate true with EndDate
                // null adds the ending-date line.
                if (_IsStartDate.Equals(null) == false && _IsStartDate && StartDate.HasValue == false) result = result + "Starting Date is required when Start on Date is selected" + Environment.NewLine;
                if (_IsStartMarkingPeriod.Equals(null) == false && _IsStartMarkingPeriod && StartMarkingPeriod.HasValue == false) result = result + "Starting Marking Period is required when Start on Marking Period is selected" + Environment.NewLine;
                if (_IsEndDate.Equals(null) == false && _IsEndDate && EndDate.HasValue == false) result = result + "Ending Date is required when End on Date is selected" + Environment.NewLine;
                if (_IsEndMarkingPeriod.Equals(null) == false && _IsEndMarkingPeriod && EndMarkingPeriod.HasValue == false) result = result + "Ending Marking Period is required when End on Marking Period is selected" + Environment.NewLine;
                // With no failures the result is null.
                if (String.IsNullOrWhiteSpace(result)) return null;
                return result;
            }
        }

        /// <summary>
        /// Per-property message for bindings that validate one property; names other than Id and
        /// the four date or marking-period properties, including CourseId, give null. A
        /// whitespace-only Id passes here although Error reports it, because this check uses
        /// IsNullOrEmpty.
        /// </summary>
        public string this[string PropertyName]
        {
            get
            {
                if (PropertyName == "Id")
                {
                    // The message includes the property name, giving "Enter a unique Id".
                    if (string.IsNullOrEmpty(_Id)) return "Enter a unique " + PropertyName;
                }
                if (PropertyName == "StartDate")
                {
                    // Same condition as Error's start-date rule, so the two messages agree; while
                    // IsStartDate is false a missing StartDate gives no message.
                    if (_IsStartDate.Equals(null) == false && _IsStartDate && StartDate.HasValue == false) return "Select a Start Date";
                }
                if (PropertyName == "StartMarkingPeriod")
                {
                    if (_IsStartMarkingPeriod.Equals(null) == false && _IsStartMarkingPeriod && StartMarkingPeriod.HasValue == false) return "Enter the Starting Marking Period";
                }
                if (PropertyName == "EndDate")
                {
                    if (_IsEndDate.Equals(null) == false && _IsEndDate && EndDate.HasValue == false) return "Select an End Date";
                }
                if (PropertyName == "EndMarkingPeriod")
                {
                    if (_IsEndMarkingPeriod.Equals(null) == false && _IsEndMarkingPeriod && EndMarkingPeriod.HasValue == false) return "Enter the Ending Marking Period";
                }
                return null;
            }
        }
        #endregion
        #region >> Class Helper Functions
        /// <summary>
        /// Keeps the start modes exclusive by clearing every flag except the one named; the cleared
        /// setters receive false, so they do not call back here. StartDate and StartMarkingPeriod
        /// are then announced as changed because their indexer messages depend on which flag is
        /// set, so anything reading those messages sees the new mode.
        /// </summary>
        private void SetStartType(string PropertyName)
        {
            if (PropertyName != "IsStartOfSchool") IsStartOfSchool = false;
            if (PropertyName != "IsStartDate") IsStartDate = false;
            if (PropertyName != "IsStartMarkingPeriod") IsStartMarkingPeriod = false;
            OnPropertyChanged("StartDate");
            OnPropertyChanged("StartMarkingPeriod");
        }
        /// <summary>
        /// Same as SetStartType, for the end mode flags and EndDate and EndMarkingPeriod.
        /// </summary>
        private void SetEndType(string PropertyName)
        {
            if (PropertyName != "IsEndOfSchool") IsEndOfSchool = false;
            if (PropertyName != "IsEndDate") IsEndDate = false;
            if (PropertyName != "IsEndMarkingPeriod") IsEndMarkingPeriod = false;
            OnPropertyChanged("EndDate");
            OnPropertyChanged("EndMarkingPeriod");
        }
        /// <summary>
        /// Copies one start to every synced day. Each target setter still shifts its own end by its
        /// own start change, but the SyncEnds call that shift makes is blocked by the guard; a day
        /// whose start already equals the value stops at its equality check.
        /// </summary>
        private void SyncStarts(TimeSpan? Start)
        {
            if (SyncingTimes) return;
            SyncingTimes = true;
            if (_IsDay1TimeSynced) Day1Start = Start;
            if (_IsDay2TimeSynced) Day2Start = Start;
            if (_IsDay3TimeSynced) Day3Start = Start;
            if (_IsDay4TimeSynced) Day4Start = Start;
            if (_IsDay5TimeSynced) Day5Start = Start;
            if (_IsDay6TimeSynced) Day6Start = Start;
            if (_IsDay7TimeSynced) Day7Start = Start;
            SyncingTimes = false;
        }
        /// <summary>
        /// Mirror of SyncStarts for ends; the ends set here move no start, and their own SyncEnds
        /// calls return at once because of the guard.
        /// </summary>
        private void SyncEnds(TimeSpan? End)
        {
            if (SyncingTimes) return;
            SyncingTimes = true;
            if (_IsDay1TimeSynced) Day1End = End;
            if (_IsDay2TimeSynced) Day2End = End;
            if (_IsDay3TimeSynced) Day3End = End;
            if (_IsDay4TimeSynced) Day4End = End;
            if (_IsDay5TimeSynced) Day5End = End;
            if (_IsDay6TimeSynced) Day6End = End;
            if (_IsDay7TimeSynced) Day7End = End;
            SyncingTimes = false;
        }
        #endregion

    }
}
