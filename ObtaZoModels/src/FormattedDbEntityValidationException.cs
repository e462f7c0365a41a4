/*
 * Wraps an Entity Framework DbEntityValidationException so that its Message lists every failing
 * entity with its state, and every failing property with its current value and error. Any other
 * inner exception falls back to the default message.
 */
using System;
using System.Data.Entity.Validation;
using System.Text;

namespace ObtaZo.Models
{
    public class FormattedDbEntityValidationException : Exception
    {
        /// <summary>
        /// Passing null as the message leaves the text to the Message override below.
        /// </summary>
        public FormattedDbEntityValidationException(DbEntityValidationException innerException) : base(null, innerException)
        {
        }

        public override string Message
        {
            get
            {
                // The `as` cast yields null when the inner exception is missing or of another
                // type, which sends control to the fallback.
                var innerException = InnerException as DbEntityValidationException;
                if (innerException != null)
                {
                    var sb = new StringBuilder();

                    // Two blank lines go first so the list starts on its own line when this text
                    // is appended to other output.
                    sb.AppendLine();
                    sb.AppendLine();
                    foreach (var eve in innerException.EntityValidationErrors)
                    {
                        sb.AppendLine(string.Format("- Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                            eve.Entry.Entity.GetType().FullName, eve.Entry.State));
                        foreach (var ve in eve.ValidationErrors)
                        {
                            // The value is read from the entry's CurrentValues, so it shows what
                            // was about to be saved rather than the database value.
                            sb.AppendLine(string.Format("-- Property: \"{0}\", Value: \"{1}\", Error: \"{2}\"",
                                ve.PropertyName,
                                eve.Entry.CurrentValues.GetValue<object>(ve.PropertyName),
                                ve.ErrorMessage));
                        }
                    }
                    sb.AppendLine();
                    return sb.ToString();
                }

                // Reached only when there is no validation inner exception.
                return base.Message;
            }
        }
    }
}
