/*
 * Flags a missing integer with a field-not-filled message; zero and negative values pass, and only
 * null fails.
 */
using IValidation = LanmeRel.Core.Business.IValidation;
using LanmeRel.Core.Resources;
namespace LanmeRel.Framework.Business {
    public class IntegerRequiredValidation : IValidation {
        private string text = "";
        public IntegerRequiredValidation(int? fieldValue, string fieldName) {
            if ((fieldValue == null)) {
                this.text = CoreTexts.FieldNotFillFormat(fieldName);
            }
        }
        /// <summary>
        /// IsValid is true exactly while the message is still empty.
        /// </summary>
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
