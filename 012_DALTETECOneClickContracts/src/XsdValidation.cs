namespace DALTETEC.OneClick.Contracts
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Validates XML against every .xsd file in one directory. The directory is scanned again on
    /// each call, so schema files added or removed later take effect on the next validation.
    /// </summary>
    public class XsdValidation
    {
        /// <summary>
        /// The internal validation messages
        /// </summary>
        private List<KeyValuePair<XmlSeverityType, string>> internalValidationMessages;

        /// <summary>
        ///     Gets the XSD directory path.
        /// </summary>
        public DirectoryInfo XsdDirectoryPath { get; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="XsdValidation" /> class.
        /// </summary>
        /// <param name="xsdDirectoryPath">The XSD directory path.</param>
        /// <exception cref="System.IO.DirectoryNotFoundException"></exception>
        public XsdValidation(string xsdDirectoryPath)
        {
            // The directory is checked only here; if it disappears later, the GetFiles call during
            // validation throws instead.
            if (!Directory.Exists(xsdDirectoryPath))
            {
                throw new DirectoryNotFoundException(xsdDirectoryPath);
            }

            XsdDirectoryPath = new DirectoryInfo(xsdDirectoryPath);
        }

        /// <summary>
        /// Validates the specified XML file path.
        /// </summary>
        /// <param name="xmlFilePath">The XML file path.</param>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        public XsdValidationResult Validate(string xmlFilePath)
        {
            using (var fs = File.OpenRead(xmlFilePath))
            {
                return InternalValidate(fs);
            }
        }

        /// <summary>
        /// Validates the specified XML stream.
        /// </summary>
        /// <param name="xmlStream">The XML stream.</param>
        public XsdValidationResult Validate(Stream xmlStream)
        {
            return InternalValidate(xmlStream);
        }

        /// <summary>
        /// Internal Validation
        /// </summary>
        /// <param name="xmlStream">The XML stream.</param>
        private XsdValidationResult InternalValidate(Stream xmlStream)
        {
            // Rewinds so the whole stream is validated even if the caller has already read from
            // it; a stream that cannot seek throws here.
            xmlStream.Position = 0;
            // Messages are gathered in an instance field, so one instance must not validate two
            // streams at the same time.
            internalValidationMessages = new List<KeyValuePair<XmlSeverityType, string>>();
            var xsdFiles = XsdDirectoryPath.GetFiles("*.xsd")
                                           .ToList();

            // An empty directory gives the same result as a file with no messages.
            if (!xsdFiles.Any())
            {
                // no message because no validation was performed
                return XsdValidationResult.Success;
            }

            var xmlSchemaSet = new XmlSchemaSet();
            // A null target namespace makes each schema use the targetNamespace declared in its
            // own file.
            xsdFiles.ForEach(xsdFileName => xmlSchemaSet.Add(null, xsdFileName.FullName));

            var xmlReaderSetting = new XmlReaderSettings();
            xmlReaderSetting.Schemas.Add(xmlSchemaSet);
            xmlReaderSetting.ValidationType = ValidationType.Schema;
            // These flags let the document pull in inline schemas and schemaLocation references
            // beyond the directory. Without ReportValidationWarnings, only errors reach the
            // handler.
            xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
            xmlReaderSetting.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            // With a handler attached, validation errors are collected and reading goes on;
            // without one, the first error would throw.
            xmlReaderSetting.ValidationEventHandler += this.booksSettingsValidationEventHandler;

            using (var xmlReader = XmlReader.Create(xmlStream, xmlReaderSetting))
            {
                // Reading to the end is what drives validation. XML that is not well-formed still
                // throws an XmlException rather than adding a message.
                while (xmlReader.Read())
                {
                }
            }

            var result = new XsdValidationResult(this.internalValidationMessages);
            // The returned result keeps this run's list; the field is reset so the next run starts
            // clean.
            this.internalValidationMessages = null;

            return result;
        }

        /// <summary>
        /// Event handler for XML validation.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ValidationEventArgs" /> instance containing the event data.</param>
        private void booksSettingsValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Warning)
            {
                internalValidationMessages.Add(new KeyValuePair<XmlSeverityType, string>(XmlSeverityType.Warning, e.Message));
            }
            else if (e.Severity == XmlSeverityType.Error)
            {
                internalValidationMessages.Add(new KeyValuePair<XmlSeverityType, string>(XmlSeverityType.Error, e.Message));
            }
        }
    }
}
