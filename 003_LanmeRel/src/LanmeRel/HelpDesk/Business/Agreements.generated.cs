/*
 * Loads agreements from the agreement table and lets callers narrow them by a single field. The
 * base collection asks GetTable for the source table and passes each row to
 * GetNewPersistentObject, which builds an Agreement sharing this collection's application. Each
 * nested filter stores the value given to its constructor in its integer, string or boolean base
 * filter. It overrides GetComparedValue to pull the matching field from each agreement, so the
 * base type does the actual comparison.
 */
using AgreementTable = LanmeRel.HelpDesk.Data.AgreementTable;
namespace LanmeRel.HelpDesk.Business {
    using System;
    using LanmeRel.Core.Business;
    using LanmeRel.Core.Data;
    
    /// <summary>
    /// Cached list of agreements; each row of the table returned by GetTable becomes one Agreement bound
    /// to the owning application.
    /// </summary>
    [BusinessType("Agreements", "9ce18410-87b0-4a59-8a51-3d148434527e")]
    public class Agreements : Core.Business.PersistentObjects<Agreement> {
        
        public Agreements(BusinessApplication application) : 
                base(application) {
        }
        
        /// <summary>
        /// Every agreement created here gets the collection's Application, so objects built from
        /// one list share the same application context.
        /// </summary>
        protected override Agreement GetNewPersistentObject(Core.Data.DaoRow row) {
            return new Agreement(this.Application, row);
        }
        
        /// <summary>
        /// The same table instance is returned on every call, so every Agreements collection reads
        /// from one shared mapping.
        /// </summary>
        protected override Core.Data.MapTable GetTable() {
            return AgreementTable.Instance;
        }
        
        public class PinFilter : Core.Business.IntegerEqualFilter<Agreement> {
            
            public PinFilter(int pin) : 
                    base(pin) {
            }
            
            /// <summary>
            /// Pin is unwrapped with .Value before being wrapped again, so an agreement whose Pin
            /// has no value throws InvalidOperationException here instead of yielding null.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Agreement persistentObject) {
                return new Nullable<int>(persistentObject.Pin.Value);
            }
        }
        
        public class AgreementNameFilter : Core.Business.StringContainsFilter<Agreement> {
            
            public AgreementNameFilter(string name) : 
                    base(name) {
            }
            
            protected override string GetComparedValue(Agreement persistentObject) {
                return persistentObject.Name;
            }
        }
        
        public class AgreementGroupFilter : Core.Business.IntegerEqualFilter<Agreement> {
            
            public AgreementGroupFilter(int idAgreementGroup) : 
                    base(idAgreementGroup) {
            }
            
            /// <summary>
            /// Id is returned as-is. A group without an id therefore gives null, but the agreement
            /// must have an AgreementGroup object or this dereference fails.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Agreement persistentObject) {
                return persistentObject.AgreementGroup.Id;
            }
        }
        
        public class AgreementTypeFilter : Core.Business.IntegerEqualFilter<Agreement> {
            
            public AgreementTypeFilter(int idAgreementType) : 
                    base(idAgreementType) {
            }
            
            /// <summary>
            /// Like the group filter, this expects AgreementType to be set on every agreement being
            /// filtered and passes its nullable Id through unchanged.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Agreement persistentObject) {
                return persistentObject.AgreementType.Id;
            }
        }
        
        public class IsExpiredFilter : Core.Business.BooleanEqualFilter<Agreement> {
            
            public IsExpiredFilter(bool isExpired) : 
                    base(isExpired) {
            }
            
            /// <summary>
            /// Compares the flag given to the constructor with the result of IsExpired on each
            /// agreement.
            /// </summary>
            protected override bool GetComparedValue(Agreement persistentObject) {
                // IsExpired is called afresh for every agreement checked, so the result follows
                // whatever that method reads at filter time rather than a stored value.
                return persistentObject.IsExpired();
            }
        }
        
        public class InfoFilter : Core.Business.StringContainsFilter<Agreement> {
            
            public InfoFilter(string info) : 
                    base(info) {
            }
            
            protected override string GetComparedValue(Agreement persistentObject) {
                return persistentObject.Info;
            }
        }
        
        public class ProjectNumberFilter : Core.Business.StringContainsFilter<Agreement> {
            
            public ProjectNumberFilter(string projectNumber) : 
                    base(projectNumber) {
            }
            
            /// <summary>
            /// The stored project number is handed unchanged to the contains-filter base, which
            /// tests it against the text given to the constructor.
            /// </summary>
            protected override string GetComparedValue(Agreement persistentObject) {
                return persistentObject.ProjectNumber;
            }
        }
        
        public class AgreementCustomerFilter : Core.Business.IntegerEqualFilter<Agreement> {
            
            public AgreementCustomerFilter(int idCustomer) : 
                    base(idCustomer) {
            }
            
            /// <summary>
            /// An agreement with no customer yields null here instead of throwing, so the base
            /// filter sees no id to compare.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Agreement persistentObject) {
                if ((persistentObject.Customer == null)) {
                    return null;
                }
                return persistentObject.Customer.Id;
            }
        }
        
        public class ProjectManagerFilter : Core.Business.IntegerEqualFilter<Agreement> {
            
            public ProjectManagerFilter(int idProjectManager) : 
                    base(idProjectManager) {
            }
            
            /// <summary>
            /// Same null guard as the customer filter: a missing project manager gives null rather
            /// than a dereference of a null reference.
            /// </summary>
            protected override Nullable<int> GetComparedValue(Agreement persistentObject) {
                if ((persistentObject.ProjectManager == null)) {
                    return null;
                }
                return persistentObject.ProjectManager.Id;
            }
        }
    }
}
