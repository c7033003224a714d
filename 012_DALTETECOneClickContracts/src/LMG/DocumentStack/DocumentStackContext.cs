/*
 * Describes a document stack as one main table record plus a list of file records, each property
 * tagged by ProtoBufFieldMap with the field name it maps to. MainTable takes organization, network
 * member and document type from TableBase and adds stack name, title, status and two timestamps.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.HybridLohn;

namespace DALTETEC.OneClick.Contracts.LMG.DocumentStack
{
    public class DocumentStackContext
    {
        [ProtoBufFieldMap("Table1")]
        public MainTable Table { get; set; }

        /// <summary>
        /// The mapped name differs from the one on Table only by the trailing asterisk.
        /// </summary>
        [ProtoBufFieldMap("Table1*")]
        public List<FilesTable> Files { get; set; }
    }

    public class TableBase
    {
        [ProtoBufFieldMap("I_Organization")]
        public string Organization { set; get; }

        [ProtoBufFieldMap("I_NetworkMember")]
        public string NetworkMember { set; get; }

        [ProtoBufFieldMap("DocumentType")]
        public string DocumentType { set; get; }
    }

    [ProtoBufFieldMap("Table1")]
    public class MainTable : TableBase
    {
        [ProtoBufFieldMap("I_Stack")]
        public string Name { set; get; }

        [ProtoBufFieldMap("Title")]
        public string Title { set; get; }

        [ProtoBufFieldMap("Status")]
        public string Status { set; get; }

        [ProtoBufFieldMap("CreatedOn")]
        public DateTime CreatedOn { set; get; }

        [ProtoBufFieldMap("StackDate")]
        public DateTime StackDate { set; get; }
    }
}
