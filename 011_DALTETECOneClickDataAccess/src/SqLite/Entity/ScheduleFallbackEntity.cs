/*
 * Defines the Entity Framework entities that store scheduler job settings. ScheduleBaseEntity
 * holds the JobId key and the schedule and job types. Each derived schedule kind sets its
 * ScheduleType in its constructor, maps to its own table through its Table attribute and adds the
 * fields it needs. The job entities hold name, activity and validity data and link to a schedule:
 * ScheduleJobEntity through ScheduleSettings, ScheduleJobEntityExt through a navigation property
 * plus ScheduleBaseEntityId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;

namespace DALTETEC.OneClick.DataAccess.SqLite.Entity
{
    [Table("DailyRepeatedScheduleEntity")]
    public class DailyRepeatedScheduleEntity : ScheduleBaseEntity
    {
        public DailyRepeatedScheduleEntity()
        {
            // Each subclass fixes ScheduleType in its constructor, so a new instance's stored type
            // matches its concrete class unless the public setter changes it.
            ScheduleType = ScheduleTypes.RepeatedDaily;
        }
        public IntervalType IntervalType { get; set; }
        /// <summary>
        /// Times of day and the OnlyBetween window bounds are stored as strings, not as date or
        /// time types.
        /// </summary>
        public string TimeOfDay { get; set; }
        public int MinuteInterval { get; set; }
        public string OnlyBetweenStart { get; set; }
        public string OnlyBetweenEnd { get; set; }
    }

    [Table("MonthlyRepeatedScheduleEntity")]
    public class MonthlyRepeatedScheduleEntity : ScheduleBaseEntity
    {
        public MonthlyRepeatedScheduleEntity()
        {
            ScheduleType = ScheduleTypes.RepeatedMonthly;
        }
        public IntervalType IntervalType { get; set; }
        public int DayInMonth { get; set; }

        public int MonthInterval { get; set; }
        public int DayOfWeekInterval { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        /// <summary>
        /// As in the daily and weekly kinds, the time of day is kept as a string.
        /// </summary>
        public string TimeOfDay { get; set; }
    }

    [Table("OneTimeScheduleEntity")]
    public class OneTimeScheduleEntity : ScheduleBaseEntity
    {
        public OneTimeScheduleEntity()
        {
            ScheduleType = ScheduleTypes.OneTime;
        }
        public string OneTimeAppointment { get; set; }
    }


    /// <summary>
    /// This is the abstract base of every schedule kind; JobId is its key, so there is at most one
    /// schedule row per job id.
    /// </summary>
    [Table("ScheduleBaseEntity")]
    public abstract class ScheduleBaseEntity
    {
        [Key]
        public string JobId { get; set; }
        public ScheduleTypes ScheduleType { get; set; }
        public SchedulerJobTypes JobType { get; set; }
    }

    /// <summary>
    /// This class has no Table attribute, and it holds its schedule as a plain ScheduleSettings
    /// reference.
    /// </summary>
    public class ScheduleJobEntity : IIdentifiable
    {
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public ScheduleBaseEntity ScheduleSettings { get; set; }
        public string ValidFrom { get; set; }
        public string ValidTo { get; set; }
        public string Id { get; set; }
    }

    [Table("CustomizedSchedulerJobSettings")]
    public class ScheduleJobEntityC : IIdentifiable
    {
        /// <summary>
        /// The defaults mark a new entry inactive, with an empty DeActivationBy and
        /// DateTime.MinValue as the deactivation time.
        /// </summary>
        public ScheduleJobEntityC()
        {
            IsActiv= false;
            DeActivationBy = string.Empty;
            DeActivationTime = DateTime.MinValue;
        }

        public bool IsActiv { get; set; }
        public int IntervalManuell { get; set; }
        public DateTime DeActivationTime { get; set; }
        public string DeActivationBy { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// The TestFieldAdded migration adds this column to CustomizedSchedulerJobSettings.
        /// </summary>
        public string Notice { get; set; }
    }

    [Table("ScheduleJobEntityExt")]
    public class ScheduleJobEntityExt : IIdentifiable
    {
        public string Name { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Because the property is virtual, Entity Framework can load the schedule lazily through a
        /// proxy.
        /// </summary>
        public virtual ScheduleBaseEntity ScheduleBaseEntity { get; set; }
        public string ScheduleBaseEntityId { get; set; }
        public string ValidFrom { get; set; }
        public string ValidTo { get; set; }
        public DateTime LastExcutionTime { get; set; }
        public DateTime LastErrorTime { get; set; }
        public DateTime LastCheckTime { get; set; }
        public ScheduleJobExecutionStates ExecutionState { get; set; }
        public int LastErrorCount { get; set; }
        public string Id { get; set; }
    }

    [Table("SimpleRepeatedScheduleEntity")]
    public class SimpleRepeatedScheduleEntity : ScheduleBaseEntity
    {
        public SimpleRepeatedScheduleEntity()
        {
            ScheduleType = ScheduleTypes.SimpleRepeated;
            // Code outside this class cannot change IntervalType, because its setter is private,
            // so new instances keep Multiple.
            IntervalType = IntervalType.Multiple;
        }

        public IntervalType IntervalType { get; private set; }
        public int SecondsInterval { get; set; }
    }

    [Table("WeeklyRepeatedScheduleEntity")]
    public class WeeklyRepeatedScheduleEntity : ScheduleBaseEntity
    {
        public WeeklyRepeatedScheduleEntity()
        {
            ScheduleType = ScheduleTypes.RepeatedWeekly;
        }
        public IntervalType IntervalType { get; set; }
        public int WeekInterval { get; set; }
        /// <summary>
        /// Unlike the other kinds, the weekly kind keeps several weekdays in a list.
        /// </summary>
        public List<DayOfWeek> Days { get; set; }
        public string TimeOfDay { get; set; }

        public int MinutesInterval { get; set; }
        public string OnlyBetweenStart { get; set; }
        public string OnlyBetweenEnd { get; set; }
    }
}
