namespace Daltetec.Lohn.Lmg.DataAccess.Communication
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents all of the metadata about a message to be sent
    /// </summary>
    [DataContract]
    public class DaltetecMessageDescription
    {
        /// <summary>
        /// <para>References ContentId in Communication schema.</para>
        /// </summary>
        [DataMember]
        public Guid MessageId { get; set; }

        /// <summary>
        /// <para>References MessageId of original message, in case of a response or notification message.</para>
        /// </summary>
        [DataMember]
        public Guid? OriginalMessageId { get; set; }

        /// <summary>
        /// <para>MessageType to send.</para>
        /// </summary>
        [DataMember]
        public string MessageType { get; set; }

        /// <summary>
        /// <para>Description of Message.</para>
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// <para>Hash of message.</para>
        /// <para>Checked by service status to ensure the message content is OK</para>
        /// </summary>
        [DataMember]
        public string MD5Hash { get; set; }

        /// <summary>
        /// <para>MimeType of message content.</para>
        /// <para>This is used for determining correct filename extension in web dialog</para>
        /// </summary>
        [DataMember]
        public string MIMEType { get; set; }

        /// <summary>
        /// <para>Any additional user data to send along the message.</para>
        /// <para>Not used for filtering or internally.</para>
        /// </summary>
        [DataMember]
        public string UserDataXml { get; set; }

        /// <summary>
        /// Original filename of the message
        /// </summary>
        [DataMember]
        public string OriginalFilename { get; set; }

        /// <summary>
        /// Gets or sets the ContentCreation datetime as string, only used for Serialization
        /// </summary>
        [DataMember(Name = "ContentCreation")]
        private string ContentCreationString { get; set; }

        /// <summary>
        /// <para>Content Creation data and time of messga content</para>
        /// </summary>
        [IgnoreDataMember]
        public DateTime ContentCreation { get; set; }

        /// <summary>
        /// Gets or sets the ContentDateFrom datetime as string, only used for Serialization.
        /// (<value>null</value> when not set).
        /// </summary>
        [DataMember(Name = "ContentDateFrom")]
        private string ContentDateFromString { get; set; }

        /// <summary>
        /// <para>Content Date of message content from</para>
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ContentDateFrom { get; set; }

        /// <summary>
        /// Gets or sets the ContentDateTo string, only used for Serialization.
        /// (<value>null</value> when not set).
        /// </summary>
        [DataMember(Name = "ContentDateTo")]
        private string ContentDateToString { get; set; }

        /// <summary>
        /// <para>Content Date of message content to</para>
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ContentDateTo { get; set; }

        /// <summary>
        /// <para>The username of the person creating the message.</para>
        /// <para>Note that will be overwritten by the client with the current logged in user</para>
        /// </summary>
        [DataMember]
        public string CreatedBy { get; set; }

        /// <summary>
        /// <para>Used to send more messages as a bundle.</para>
        /// <para>Messages with the same Bundle id will be downloaded as one bundle.</para>
        /// <para>May be message id for first message in group</para>
        /// </summary>
        [DataMember(Name = "Bundle")]
        public Guid? Bundle { get; set; }

        /// <summary>
        /// Gets or sets the MemberId of the sender
        /// If this is not a valid member id the message content id can not be sent.
        /// </summary>
        [DataMember]
        public Guid? SenderMemberId { get; set; }

        /// <summary>
        /// Gets or sets the MemberId of the receiver
        /// If this is not a valid member id the message content id can not be sent.
        /// </summary>
        [DataMember]
        public Guid? ReceiverMemberId { get; set; }

        /// <summary>
        /// A list of message specific properties. These will be searchable and visible in the message gateway search client
        /// </summary>
        [DataMember]
        public DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePairList Properties { get; set; }

        /// <summary>
        /// Provides a mapping of the old DaltetecMessageDescription to the new Dorrinex DorrinexMessageDescription
        /// </summary>
        /// <param name="original">The old description to translate to the Dorrinex object</param>
        public static implicit operator Dorrinex.Service.MessageGateway.Contract.DorrinexMessageDescription(DaltetecMessageDescription original)
        {
            // Null Bundle and null SenderMemberId or OriginalMessageId become empty strings,
            // because ToString on an empty Nullable returns an empty string. Without
            // ContentDateFrom, ContentDate falls back to DateTime.MinValue. ContentDateTo is not
            // carried over.
            var message = new Dorrinex.Service.MessageGateway.Contract.DorrinexMessageDescription
            {
                Bundle = (original.Bundle == null || !original.Bundle.HasValue) ? string.Empty : original.Bundle.ToString(),
                ContentDate = original.ContentDateFrom.HasValue ? original.ContentDateFrom.Value : DateTime.MinValue,
                CreationDate = original.ContentCreation,
                Description = original.Description,
                MD5Hash = original.MD5Hash,
                MessageId = original.MessageId.ToString(),
                MessageType = original.MessageType,
                MIMEType = original.MIMEType,
                NetworkMemberId = original.SenderMemberId.ToString(),
                OriginalMessageId = original.OriginalMessageId.ToString(),
                UserDataXml = GetPropertyValue(original.Properties, "MeldungId")
            };

            return message;
        }

        /// <summary>
        /// Provides a mapping of the old DaltetecMessageDescription to the new public API structure MessageDescription
        /// </summary>
        /// <param name="original">The old description to translate to the public API object</param>
        public static implicit operator DALTETEC.OneClick.Contracts.ResourcesObjects.MessageDescriptionPubApi(DaltetecMessageDescription original)
        {
            // CreatedDate is converted to UTC and written with a literal 'Z'; a ContentCreation of
            // Kind Unspecified counts as local time. Without Properties the list is empty.
            var message = new DALTETEC.OneClick.Contracts.ResourcesObjects.MessageDescriptionPubApi()
            {
                CreatedDate = original.ContentCreation.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'"),
                BlobUrl = string.Empty,  // The user of this	PubApi knows which BlobURL is to use
                OrganizationId = Guid.Empty.ToString(),  // The user of this	PubApi knows which organizationId is to use
                Md5Hash = original.MD5Hash,
                BlobId = original.MessageId.ToString(),
                MessageType = original.MessageType,
                MimeType = original.MIMEType,
                Properties = (original.Properties ?? new DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePairList()).Select(x => new DALTETEC.OneClick.Contracts.ResourcesObjects.Property() { key = x.Key, value = x.Value }).ToList(),
                Id = original.OriginalMessageId.ToString()
            };

            return message;
        }

        /// <summary>
        /// Method invoked before the object is serialized
        /// </summary>
        /// <param name="streamingContext">sreaming context mode specific contextual information</param>
        [OnSerializing]
        public void OnSerializing(StreamingContext streamingContext)
        {
            // The "zzz" offset is written from the local time zone for every Kind, so a UTC value
            // is stored with the local offset. "FFFFFFF" drops trailing zero fractions, for
            // example 10:00:00.5000000 becomes "10:00:00.5".
            this.ContentCreationString = this.ContentCreation.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz");
            this.ContentDateFromString = this.ContentDateFrom.HasValue ? this.ContentDateFrom.Value.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz") : null;
            this.ContentDateToString = this.ContentDateTo.HasValue ? this.ContentDateTo.Value.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz") : null;
        }

        /// <summary>
        /// Method invoked after the object has been deserialized
        /// </summary>
        /// <param name="streamingContext">sreaming context mode specific contextual information</param>
        [OnDeserialized]
        public void OnDeserialized(StreamingContext streamingContext)
        {
            // Both ranges are reset first so that a missing or unparsable string leaves them null
            // and not stale.
            this.ContentDateFrom = null;
            this.ContentDateTo = null;
            // The second format accepts older strings without fraction or offset. Any other shape
            // is skipped silently.
            string[] formats = { "yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", "yyyy-MM-ddTHH:mm:ss" };
            if (!string.IsNullOrEmpty(this.ContentCreationString))
            {
                // Parsing with a "zzz" offset converts the value to local time with Kind Local.
                // The plain format gives Kind Unspecified.
                if (DateTime.TryParseExact(this.ContentCreationString, formats, null, System.Globalization.DateTimeStyles.None, out DateTime contentCreation))
                {
                    // A ContentCreation that is already set wins over the string. The parsed value
                    // is applied only while the property is still DateTime.MinValue.
                    if (this.ContentCreation.Equals(DateTime.MinValue))
                    {
                        this.ContentCreation = contentCreation;
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.ContentDateFromString))
            {
                if (DateTime.TryParseExact(this.ContentDateFromString, formats, null, System.Globalization.DateTimeStyles.None, out DateTime contentDateFrom))
                {
                    this.ContentDateFrom = contentDateFrom;
                }
            }

            if (!string.IsNullOrEmpty(this.ContentDateToString))
            {
                if (DateTime.TryParseExact(this.ContentDateToString, formats, null, System.Globalization.DateTimeStyles.None, out DateTime contentDateTo))
                {
                    this.ContentDateTo = contentDateTo;
                }
            }
        }

        private static string GetPropertyValue(DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePairList properties, string propertyKey)
        {
            // The key comparison uses current-culture rules and ignores case. When the list is
            // null or the key is missing, the result is an empty string.
            DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePair keyValuePair = properties?.FirstOrDefault(p => p.Key.Equals(propertyKey, StringComparison.CurrentCultureIgnoreCase));
            return keyValuePair != null ? keyValuePair.Value : string.Empty;
        }
    }
}
