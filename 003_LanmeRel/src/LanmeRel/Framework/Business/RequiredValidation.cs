/*
 * Flags a null value with a field-not-filled message; any non-null object passes, including an
 * empty string.
 */
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    public class RequiredValidation : IValidation {
        private string text = "";
        public RequiredValidation(object fieldValue, string fieldName) {
            if (fieldValue == null) {
                this.text = CoreTexts.FieldNotFillFormat(fieldName);
            }
        }
        /// <summary>
        /// IsValid is true exactly while no message is set.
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
