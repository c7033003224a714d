using System;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    public class Circle
    {
        public Guid CircleId { get; set; }
        public Guid TemplateId { get; set; }
        public string Description { get; set; }
        public int Flags { get; set; }
        public string Name { get; set; }
        public Guid? NetworkMemberId { get; set; }
        public Guid OrganizationId { get; set; }
        public int Usage { get; set; }
    }
}
