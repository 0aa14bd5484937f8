using ValidationResult = N0.N3.N5.T39;

namespace N0.N3.N5
{
    public class T40 : ValidationResult
    {
        private string text;

        public T40(string text)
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
