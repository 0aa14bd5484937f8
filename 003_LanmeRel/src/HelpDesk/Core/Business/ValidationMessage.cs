using ValidationResult = N0.N3.N5.IValidation;

namespace N0.N3.N5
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
