/*
 * Checks that a text field is filled and no longer than a maximum, keeping the first error message
 * it finds.
 */
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    public class StringLengthValidation : IValidation {
        private string text = "";
        /// <summary>
        /// Null or empty always fails, and a length equal to maxLength passes; with a maximum of
        /// 20, a 21-character value fails.
        /// </summary>
        public StringLengthValidation(string fieldValue, string fieldName, int maxLength) {
            if (string.IsNullOrEmpty(fieldValue)) {
                this.text = CoreTexts.FieldNotFillFormat(fieldName);
                return;
            }
            if (fieldValue.Length > maxLength) {
                this.text = CoreTexts.StringExceedMaxLengthFormat(fieldName, maxLength);
            }
        }
        /// <summary>
        /// The same rules, except that canBeEmpty set to true lets a null or empty value pass
        /// without a length check.
        /// </summary>
        public StringLengthValidation(string fieldValue, string fieldName, int maxLength, bool canBeEmpty) {
            if (string.IsNullOrEmpty(fieldValue)) {
                if (!canBeEmpty) {
                    this.text = CoreTexts.FieldNotFillFormat(fieldName);
                    return;
                }
            } else if (fieldValue.Length > maxLength) {
                this.text = CoreTexts.StringExceedMaxLengthFormat(fieldName, maxLength);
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
