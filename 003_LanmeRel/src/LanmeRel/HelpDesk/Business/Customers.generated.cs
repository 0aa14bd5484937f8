/*
 * Holds the helpdesk customers read from the customer table and offers lookups over the loaded
 * list. Fill first asks the application server to refresh customers, then always runs the base
 * fill. Any refresh error is rethrown only after the list has been loaded. FillWithoutRefresh
 * skips the server call. The lookup methods scan the collection in its enumeration order, and the
 * nested filters each supply one customer field for their base filter to compare.
 */
using THdCustomer = LanmeRel.HelpDesk.Data.THdCustomer;
namespace LanmeRel.HelpDesk.Business {
    using System;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Data;
    using LanmeRel.HelpDesk.Business;
    
    [BusinessType("Customers", "939249d2-36ab-4a7e-855f-0e32528ecda2")]
    public class Customers : Core.Business.PersistentObjects<Customer> {
        
        public Customers(Core.Business.BusinessApplication application) : 
                base(application) {
        }
        
        protected override Customer GetNewPersistentObject(Core.Data.DaoRow row) {
            return new Customer(this.Application, row);
        }
        
        protected override Core.Data.MapTable GetTable() {
            return THdCustomer.Instance;
        }

        /// <summary>
        /// Returns the first match in enumeration order, checking a customer's own phone before its
        /// contacts. Only stored values are trimmed: a stored " 123 " matches "123", but an
        /// argument " 123" matches nothing. A null stored phone or mobile throws on Trim. Returns
        /// null when nothing matches.
        /// </summary>
        public Customer GetCustomerByPhone(string phone) {
            foreach (Customer customer in this) {
                if ((customer.Phone.Trim() == phone)) {
                    return customer;
                }
                foreach (CustomerContact contact in customer.Contacts) {
                    if (((contact.Phone.Trim() == phone) 
                                || (contact.Mobile.Trim() == phone))) {
                        return customer;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Builds a new collection on the same application and adds the matching customer objects
        /// to it, so the result holds the same instances as this list.
        /// </summary>
        public Customers GetCustomersByLocality(Locality locality) {
            Customers newList = new Customers(this.Application);
            foreach (Customer customer in this) {
                if ((customer.Locality == locality)) {
                    newList.Add(customer);
                }
            }
            return newList;
        }
        
        /// <summary>
        /// The refresh error is caught and held so that base.Fill still loads the list even when
        /// the server call fails; the caller then still receives the exception, but with the list
        /// already filled.
        /// </summary>
        public override void Fill(IDataFilter filter) {
            Exception generatedException = null;
            try {
                ((IHelpDeskApplicationServer)(this.Application.ApplicationServer)).RefreshCustomers();
            }
            catch (Exception ex) {
                generatedException = ex;
            }
            base.Fill(filter);
            if (generatedException != null) {
                throw generatedException;
            }
        }
        
        /// <summary>
        /// Passes a null filter to the base fill and makes no server refresh call, so it loads
        /// whatever the table currently holds.
        /// </summary>
        public void FillWithoutRefresh() {
            base.Fill(null);
        }
        
        public class LocalityFilter : Core.Business.IntegerEqualFilter<Customer> {
            
            public LocalityFilter(int locality) : 
                    base(locality) {
            }
            
            /// <summary>
            /// Requires every customer to have a Locality with a non-null Id; either missing throws
            /// here instead of giving null.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Customer persistentObject) {
                return new Nullable<int>(persistentObject.Locality.Id.Value);
            }
        }
        
        public class IcFilter : Core.Business.StringContainsFilter<Customer> {
            
            public IcFilter(string ic) : 
                    base(ic) {
            }
            
            protected override string GetComparedValue(Customer persistentObject) {
                return persistentObject.Ic;
            }
        }
        
        public class CustomerNameFilter : Core.Business.StringContainsFilter<Customer> {
            
            public CustomerNameFilter(string name) : 
                    base(name) {
            }
            
            protected override string GetComparedValue(Customer persistentObject) {
                return persistentObject.Name;
            }
        }
        
        public class Address1Filter : Core.Business.StringContainsFilter<Customer> {
            
            public Address1Filter(string address1) : 
                    base(address1) {
            }
            
            protected override string GetComparedValue(Customer persistentObject) {
                return persistentObject.Address1;
            }
        }
        
        public class Address2Filter : Core.Business.StringContainsFilter<Customer> {
            
            public Address2Filter(string address2) : 
                    base(address2) {
            }
            
            protected override string GetComparedValue(Customer persistentObject) {
                return persistentObject.Address2;
            }
        }
        
        public class CustomerTownFilter : Core.Business.StringContainsFilter<Customer> {
            
            public CustomerTownFilter(string town) : 
                    base(town) {
            }
            
            protected override string GetComparedValue(Customer persistentObject) {
                return persistentObject.Town;
            }
        }
    }
}
