/*
 * Checks that a first date does not come after a second one and keeps an error text when it does;
 * IsValid is true while that text is empty.
 */
using IValidation = LanmeRel.Core.Business.IValidation;
using System;
using LanmeRel.Core.Resources;
namespace LanmeRel.Framework.Business {
    public class DateRangeValidation : IValidation {
        private string text = "";
        public DateRangeValidation(DateTime? fieldValue1, string fieldName1, DateTime? fieldValue2, string fieldName2) {
            // If either date is missing there is nothing to compare, so the check passes. Equal
            // dates also pass; only a strictly later first value fails.
            if (fieldValue1 == null || fieldValue2 == null) {
                return;
            }
            if (fieldValue1 > fieldValue2) {
                this.text = CoreTexts.Field1GreaterThanField2Format(fieldName1, fieldName2);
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
