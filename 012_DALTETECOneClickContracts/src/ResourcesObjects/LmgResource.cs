using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    /// Base of the LMG XML resources: the operation is written as the "operation" attribute in its
    /// wire spelling (LmgOperation.None writes none).
    /// </summary>
    public abstract class LmgResource
    {
        protected LmgResource(LmgOperation operation)
        {
            Operation = operation.GetStringValue();
        }

        [XmlAttribute("operation")]
        public string Operation { get; set; }

        public bool ShouldSerializeOperation()
        { return !string.IsNullOrEmpty(Operation); }
    }
}
