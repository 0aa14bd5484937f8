/*
 * Checks the format of an optional e-mail address; a null or empty value passes, and a mismatch
 * stores the invalid-address text.
 */
using System.Text.RegularExpressions;
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    public class EmailValidation : IValidation {
        private string text = "";
        public EmailValidation(string value) {
            if (string.IsNullOrEmpty(value)) {
                this.text = string.Empty;
                return;
            }
            string pattern = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            Regex regex = new Regex(pattern);
            Match match = regex.Match(value);
            if (!match.Success) {
                this.text = CoreTexts.InvalidEmailAddress;
            }
        }
        public bool IsValid {
            get {
                return this.text == string.Empty;
            }
        }
        public string Text {
            get {
                return this.text;
            }
        }
    }
}
