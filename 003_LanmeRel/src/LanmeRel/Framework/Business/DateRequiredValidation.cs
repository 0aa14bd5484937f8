/*
 * Flags a missing date with a field-not-filled message; IsValid is true exactly when no message
 * was set.
 */
using System;
using LanmeRel.Core.Resources;
namespace LanmeRel.Core.Business {
    public class DateRequiredValidation : IValidation {
        private string text = "";
        public DateRequiredValidation(DateTime? fieldValue, string fieldName) {
            // Only null fails; any date value passes.
            if ((fieldValue == null)) {
                this.text = CoreTexts.FieldNotFillFormat(fieldName);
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
