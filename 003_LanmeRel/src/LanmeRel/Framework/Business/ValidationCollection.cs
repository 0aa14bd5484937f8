/*
 * Combines several validations into one, so a business object can return all its checks as a
 * single IValidation.
 */
using System.Collections.ObjectModel;
using System.Text;
namespace LanmeRel.Core.Business {
    public class ValidationCollection : Collection<IValidation>, IValidation {
        public ValidationCollection() {
        }
        /// <summary>
        /// An empty collection is valid; otherwise the first failing member makes the whole
        /// collection invalid.
        /// </summary>
        public bool IsValid {
            get {
                foreach (IValidation validationError in (Collection<IValidation>)this) {
                    if (!validationError.IsValid) {
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Joins the non-empty messages, each followed by a newline; two failures A and B give A,
        /// newline, B, newline.
        /// </summary>
        public string Text {
            get {
                StringBuilder buffer = new StringBuilder();
                foreach (IValidation validationError in (Collection<IValidation>)this) {
                    if (validationError.Text != string.Empty) {
                        buffer.Append(validationError.Text);
                        buffer.Append("\n");
                    }
                }
                return buffer.ToString();
            }
        }
    }
}
