/*
 * Adds the Notice string column, with unlimited length, to CustomizedSchedulerJobSettings in Up,
 * and drops it again in Down.
 */
namespace DALTETEC.OneClick.DataAccess.SqLite.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TestFieldAdded : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.CustomizedSchedulerJobSettings", "Notice", c => c.String(maxLength: int.MaxValue));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CustomizedSchedulerJobSettings", "Notice");
        }
    }
}
