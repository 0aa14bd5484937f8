/*
 * Carries the business object that was added to or removed from a collection to the OnItemAdded
 * and OnItemRemoved handlers.
 */
using BusinessObject = LanmeRel.Core.Business.BusinessObject;
using System;
namespace LanmeRel.Framework.Business {
    public class ItemEventArgs : EventArgs {
        private BusinessObject item;
        public ItemEventArgs(BusinessObject item) {
            this.item = item;
        }
        public BusinessObject Item {
            get {
                return item;
            }
        }
    }
}
