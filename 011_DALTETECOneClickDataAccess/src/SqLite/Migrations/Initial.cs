namespace DALTETEC.OneClick.DataAccess.SqLite.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.5.1")]
    public sealed class Initial : DbMigration, IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Initial));
        public override void Up()
        {
            CreateTable(
                "dbo.ScheduleJobEntityExt",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 128),
                        Name = c.String(),
                        IsActive = c.Boolean(nullable: false),
                        ScheduleBaseEntityId = c.String(),
                        ValidFrom = c.String(),
                        ValidTo = c.String(),
                        LastExcutionTime = c.DateTime(nullable: false),
                        LastErrorTime = c.DateTime(nullable: false),
                        LastCheckTime = c.DateTime(nullable: false),
                        ExecutionState = c.Int(nullable: false),
                        LastErrorCount = c.Int(nullable: false),
                        ScheduleBaseEntity_JobId = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.ScheduleBaseEntity_JobId)
                .Index(t => t.ScheduleBaseEntity_JobId, "IX_ScheduleJobEntityExt_ScheduleBaseEntity_JobId");
            
            CreateTable(
                "dbo.ScheduleBaseEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        ScheduleType = c.Int(nullable: false),
                        JobType = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.JobId);
            
            CreateTable(
                "dbo.CustomizedSchedulerJobSettings",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 128),
                        IsActiv = c.Boolean(nullable: false),
                        IntervalManuell = c.Int(nullable: false),
                        DeActivationTime = c.DateTime(nullable: false),
                        DeActivationBy = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.CustomHistories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Hash = c.String(),
                        Context = c.String(),
                        CreateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.DailyRepeatedScheduleEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        IntervalType = c.Int(nullable: false),
                        TimeOfDay = c.String(),
                        MinuteInterval = c.Int(nullable: false),
                        OnlyBetweenStart = c.String(),
                        OnlyBetweenEnd = c.String(),
                    })
                .PrimaryKey(t => t.JobId)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.JobId)
                .Index(t => t.JobId, "IX_DailyRepeatedScheduleEntity_JobId");
            
            CreateTable(
                "dbo.MonthlyRepeatedScheduleEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        IntervalType = c.Int(nullable: false),
                        DayInMonth = c.Int(nullable: false),
                        MonthInterval = c.Int(nullable: false),
                        DayOfWeekInterval = c.Int(nullable: false),
                        DayOfWeek = c.Int(nullable: false),
                        TimeOfDay = c.String(),
                    })
                .PrimaryKey(t => t.JobId)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.JobId)
                .Index(t => t.JobId, "IX_MonthlyRepeatedScheduleEntity_JobId");
            
            CreateTable(
                "dbo.OneTimeScheduleEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        OneTimeAppointment = c.String(),
                    })
                .PrimaryKey(t => t.JobId)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.JobId)
                .Index(t => t.JobId, "IX_OneTimeScheduleEntity_JobId");
            
            CreateTable(
                "dbo.SimpleRepeatedScheduleEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        IntervalType = c.Int(nullable: false),
                        SecondsInterval = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.JobId)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.JobId)
                .Index(t => t.JobId, "IX_SimpleRepeatedScheduleEntity_JobId");
            
            CreateTable(
                "dbo.WeeklyRepeatedScheduleEntity",
                c => new
                    {
                        JobId = c.String(nullable: false, maxLength: 128),
                        IntervalType = c.Int(nullable: false),
                        WeekInterval = c.Int(nullable: false),
                        TimeOfDay = c.String(),
                        MinutesInterval = c.Int(nullable: false),
                        OnlyBetweenStart = c.String(),
                        OnlyBetweenEnd = c.String(),
                    })
                .PrimaryKey(t => t.JobId)
                .ForeignKey("dbo.ScheduleBaseEntity", t => t.JobId)
                .Index(t => t.JobId, "IX_WeeklyRepeatedScheduleEntity_JobId");
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.WeeklyRepeatedScheduleEntity", "JobId", "dbo.ScheduleBaseEntity");
            DropForeignKey("dbo.SimpleRepeatedScheduleEntity", "JobId", "dbo.ScheduleBaseEntity");
            DropForeignKey("dbo.OneTimeScheduleEntity", "JobId", "dbo.ScheduleBaseEntity");
            DropForeignKey("dbo.MonthlyRepeatedScheduleEntity", "JobId", "dbo.ScheduleBaseEntity");
            DropForeignKey("dbo.DailyRepeatedScheduleEntity", "JobId", "dbo.ScheduleBaseEntity");
            DropForeignKey("dbo.ScheduleJobEntityExt", "ScheduleBaseEntity_JobId", "dbo.ScheduleBaseEntity");
            DropIndex("dbo.WeeklyRepeatedScheduleEntity", "IX_WeeklyRepeatedScheduleEntity_JobId");
            DropIndex("dbo.SimpleRepeatedScheduleEntity", "IX_SimpleRepeatedScheduleEntity_JobId");
            DropIndex("dbo.OneTimeScheduleEntity", "IX_OneTimeScheduleEntity_JobId");
            DropIndex("dbo.MonthlyRepeatedScheduleEntity", "IX_MonthlyRepeatedScheduleEntity_JobId");
            DropIndex("dbo.DailyRepeatedScheduleEntity", "IX_DailyRepeatedScheduleEntity_JobId");
            DropIndex("dbo.ScheduleJobEntityExt", "IX_ScheduleJobEntityExt_ScheduleBaseEntity_JobId");
            DropTable("dbo.WeeklyRepeatedScheduleEntity");
            DropTable("dbo.SimpleRepeatedScheduleEntity");
            DropTable("dbo.OneTimeScheduleEntity");
            DropTable("dbo.MonthlyRepeatedScheduleEntity");
            DropTable("dbo.DailyRepeatedScheduleEntity");
            DropTable("dbo.CustomHistories");
            DropTable("dbo.CustomizedSchedulerJobSettings");
            DropTable("dbo.ScheduleBaseEntity");
            DropTable("dbo.ScheduleJobEntityExt");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202601051102135_Initial"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
