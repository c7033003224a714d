/*
 * Common base for all messages: each instance gets a fresh MessageId and fixed message and module
 * types at construction, plus settable content and metadata. Properties is built once, on first
 * read, by the overridable CreateProperties, and CreateUserdataString returns null unless a
 * subclass overrides it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.Messages
{
    public abstract class OneClickMessage
    {
        private readonly Lazy<Dictionary<string, string>> _properties;

        protected OneClickMessage(MessageType msgType, AdsModuleType moduleType)
        {
            MessageId = Guid.NewGuid();
            MessageType = msgType;
            ModuleType = moduleType;
            // Lazy defers CreateProperties until Properties is first read, so a subclass override
            // runs after the subclass constructor has set its own fields rather than during this
            // base constructor.
            _properties = new Lazy<Dictionary<string, string>>(CreateProperties);
        }

        protected AdsModuleType ModuleType { get; private set; }
        public Guid MessageId { get; set; }
        public Guid? Bundle { get; protected set; }
        public string Filename { get; set; }

        public DateTime ContentCreated { get; set; }
        public DateTime ContentDate { get; set; }
        public Stream Content { get; set; }
        public MessageType MessageType { get; private set; }
        public FileContentType ContentType { get; set; }
        public string Description { get; set; }
        public string CreatedBy { get; set; }
        public Guid MemberId { get; set; }

        public Dictionary<string, string> Properties
        {
            get { return _properties.Value; }
        }

        protected virtual Dictionary<string, string> CreateProperties()
        {
            return new Dictionary<string, string>();
        }

        public virtual string CreateUserdataString()
        {
            return null;
        }

        public string CirclesOn { get; set; }
    }
}
