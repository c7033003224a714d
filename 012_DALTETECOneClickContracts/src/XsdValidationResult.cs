namespace DALTETEC.OneClick.Contracts
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Schema;

    /// <summary>
    /// Summary of one validation run. The overall result is computed once, from the messages, in
    /// the constructor.
    /// </summary>
    public class XsdValidationResult
    {
        /// <summary>
        ///     Gets the validate result.
        /// </summary>
        public ValidationMessagesResult ValidateResult { get; }

        /// <summary>
        ///     Gets the validation messages.
        /// </summary>
        public IEnumerable<KeyValuePair<XmlSeverityType, string>> ValidationMessages { get; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="XsdValidationResult" /> class.
        /// </summary>
        /// <param name="validationMessages">The validation messages.</param>
        public XsdValidationResult(IEnumerable<KeyValuePair<XmlSeverityType, string>> validationMessages)
        {
            // The sequence is stored as given, so every getter below enumerates it again.
            ValidationMessages = validationMessages;
            ValidateResult = GetValidationMessagesResult();
        }

        /// <summary>
        /// Gets the validation messages sorted by level.
        /// Errors are coming first.
        /// </summary>
        public IEnumerable<KeyValuePair<XmlSeverityType, string>> GetValidationMessagesSortedByLevel()
        {
            // Errors come before warnings, and each group keeps its original order; W1, E1, W2, E2
            // becomes E1, E2, W1, W2.
            var errors = ValidationMessages.Where(vm => vm.Key == XmlSeverityType.Error);
            var warnings = ValidationMessages.Where(vm => vm.Key == XmlSeverityType.Warning);

            return errors.Concat(warnings);
        }

        /// <summary>
        /// Returns only warnings.
        /// </summary>
        public IEnumerable<KeyValuePair<XmlSeverityType, string>> GetWarningsOnly()
        {
            return ValidationMessages.Where(x => x.Key == XmlSeverityType.Warning);
        }

        /// <summary>
        /// Returns only errors.
        /// </summary>
        public IEnumerable<KeyValuePair<XmlSeverityType, string>> GetErrorsOnly()
        {
            return ValidationMessages.Where(x => x.Key == XmlSeverityType.Error);
        }

        /// <summary>
        /// Gets the validation messages result.
        /// </summary>
        private ValidationMessagesResult GetValidationMessagesResult()
        {
            bool containsWarnings = ValidationMessages.Any(x => x.Key == XmlSeverityType.Warning);
            bool containsErrors = ValidationMessages.Any(x => x.Key == XmlSeverityType.Error);

            // The combined case is checked first so that a mix of errors and warnings is not
            // reported as errors only.
            if (containsWarnings && containsErrors)
            {
                return ValidationMessagesResult.WithWarningsAndErrors;
            }

            if (containsErrors)
            {
                return ValidationMessagesResult.WithErrorsOnly;
            }

            if (containsWarnings)
            {
                return ValidationMessagesResult.WithWarningsOnly;
            }

            // Also the result for Success, which is used when the schema directory holds no .xsd
            // files.
            return ValidationMessagesResult.NoValidationMessages;
        }

        /// <summary>
        ///     Convert the instance to string.
        /// </summary>
        /// <returns>The <see cref="T:System.String" /> representation.</returns>
        public override string ToString()
        {
            // Gives the enum name, for example "WithErrorsOnly", not the message texts.
            return ValidateResult.ToString();
        }

        /// <summary>
        ///     Returns an instance of <see cref="XsdValidationResult" />
        /// with result success.
        /// </summary>
        public static XsdValidationResult Success => new XsdValidationResult(Enumerable.Empty<KeyValuePair<XmlSeverityType, string>>());
    }
}
