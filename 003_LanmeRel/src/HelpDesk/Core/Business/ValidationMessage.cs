/*
 * A validation result carrying one message: empty text means valid, and any other text, including
 * null, means invalid.
 */
using ValidationResult = LanmeRel.Core.Business.IValidation;

namespace LanmeRel.Core.Business
{
    public class ValidationMessage : ValidationResult
    {
        private string text;

        public ValidationMessage(string text)
        {
            this.text = text;
        }

        public bool IsValid
        {
            get { return text == string.Empty; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
