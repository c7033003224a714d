// Stand-in for the Enterprise Library Validation Application Block, which no registry serves:
// only the members the project calls, validating for real (attribute-based validators, not-null checks).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
        }

        public string Message { get; }
        public object Target { get; }
        public string Key { get; }
        public string Tag { get; }
        public Validator Validator { get; }
    }

    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> results = new List<ValidationResult>();

        public bool IsValid => results.Count == 0;

        public int Count => results.Count;

        public void AddResult(ValidationResult result) => results.Add(result);

        public IEnumerator<ValidationResult> GetEnumerator() => results.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Validator
    {
        private string messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            this.messageTemplate = messageTemplate;
            Tag = tag;
        }

        public string MessageTemplate
        {
            get => string.IsNullOrEmpty(messageTemplate) ? DefaultMessageTemplate : messageTemplate;
            set => messageTemplate = value;
        }

        public string Tag { get; set; }

        protected abstract string DefaultMessageTemplate { get; }

        public ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            DoValidate(target, target, null, results);
            return results;
        }

        public abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, Tag, this));
        }
    }

    public abstract class Validator<T> : Validator
    {
        protected Validator(string messageTemplate, string tag) : base(messageTemplate, tag)
        {
        }

        public ValidationResults Validate(T target)
        {
            var results = new ValidationResults();
            DoValidate(target, target, null, results);
            return results;
        }

        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate != null && !(objectToValidate is T))
            {
                LogValidationResult(validationResults, "The value is not a " + typeof(T).Name + ".", currentTarget, key);
                return;
            }
            DoValidate((T)objectToValidate, currentTarget, key, validationResults);
        }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }

    public static class ValidationFactory
    {
        /// <summary>
        /// Joins the validators that T's class-level attributes create with those of its properties'
        /// attributes (a property's validator checks the property value, keyed by the property name).
        /// </summary>
        public static Validator<T> CreateValidator<T>()
        {
            var validators = typeof(T).GetCustomAttributes<ValidatorAttribute>(true)
                .Select(a => (a.CreateValidator(typeof(T)), (PropertyInfo)null)).ToList();
            foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                validators.AddRange(property.GetCustomAttributes<ValidatorAttribute>(true)
                    .Select(a => (a.CreateValidator(property.PropertyType), property)));
            }
            return new CompositeValidator<T>(validators.Where(v => v.Item1 != null).ToList());
        }

        private class CompositeValidator<T> : Validator<T>
        {
            private readonly List<(Validator, PropertyInfo)> validators;

            public CompositeValidator(List<(Validator, PropertyInfo)> validators) : base(null, null)
            {
                this.validators = validators;
            }

            protected override string DefaultMessageTemplate => string.Empty;

            protected override void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults)
            {
                foreach (var (validator, property) in validators)
                {
                    if (property == null)
                        validator.DoValidate(objectToValidate, currentTarget, key, validationResults);
                    else
                        validator.DoValidate(objectToValidate == null ? null : property.GetValue(objectToValidate), objectToValidate, property.Name, validationResults);
                }
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public string Tag { get; set; }

        public string MessageTemplate { get; set; }

        public Validator CreateValidator(Type targetType)
        {
            var validator = DoCreateValidator(targetType);
            if (validator != null && !string.IsNullOrEmpty(MessageTemplate))
                validator.MessageTemplate = MessageTemplate;
            return validator;
        }

        protected abstract Validator DoCreateValidator(Type targetType);
    }

    public class NotNullValidator : Validator
    {
        public NotNullValidator(string messageTemplate, string tag = null) : base(messageTemplate, tag)
        {
        }

        protected override string DefaultMessageTemplate => "The value cannot be null.";

        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
                LogValidationResult(validationResults, MessageTemplate, currentTarget, key);
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class NotNullValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType) => new NotNullValidator(MessageTemplate, Tag);
    }
}
