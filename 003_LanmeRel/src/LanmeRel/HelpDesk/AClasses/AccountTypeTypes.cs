/*
 * Builds a fixed, in-memory list that pairs service level kinds with their localized display text,
 * and lets callers find the entry for a given kind. ServiceLevelTypes fills itself in its
 * constructor with eight ServiceLevelTypeItem entries, all bound to the same application, and
 * GetServiceLevelType scans that list to find one.
 */
using DictionaryText = LanmeRel.Core.Business.BusinessObject;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    /// <summary>
    /// One read-only pairing of a level kind with its display text; both values are fixed at
    /// construction and have no setters.
    /// </summary>
    public class ServiceLevelTypeItem : DictionaryText
    {
        private ServiceLevel.LevelKind serviceLevelType;
        private string text;

        internal ServiceLevelTypeItem(Application application, ServiceLevel.LevelKind serviceLevelType, string text)
            : base(application)
        {
            this.serviceLevelType = serviceLevelType;
            this.text = text;
        }

        /// <summary>
        /// The item's unique text is its localized label, so wherever the item is shown by
        /// UniqueText the user sees that label.
        /// </summary>
        public override string UniqueText
        {
            get { return text; }
        }

        public ServiceLevel.LevelKind ServiceLevelType
        {
            get { return serviceLevelType; }
        }
    }

    /// <summary>
    /// Fixed list of service level kinds, one entry per ServiceLevel.LevelKind value, each paired with its
    /// display text.
    /// </summary>
    public class ServiceLevelTypes : LanmeRel.Core.Business.BusinessObjects<ServiceLevelTypeItem>
    {
        internal ServiceLevelTypes(Application application)
            : base(application)
        {
            // Entries are added in this order, and enumeration of the collection yields them in
            // the same order.
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.UrgentAlarm, Texts.UrgentAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.MajorityAlarm, Texts.MajorityAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.MinorityAlarm, Texts.MinorityAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.SmallDefect, Texts.SmallDefect));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.OtherRequest, Texts.OtherRequest));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.PeriodicExamination, Texts.PeriodicExamination));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.Maintainance, Texts.Maintainance));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.LevelKind.Consultation, Texts.Consultation));
        }

        /// <summary>
        /// Linear scan that returns the first item with the requested kind, or null when no entry
        /// has that kind.
        /// </summary>
        public ServiceLevelTypeItem GetServiceLevelType(ServiceLevel.LevelKind levelType)
        {
            foreach (ServiceLevelTypeItem t in this)
                if (t.ServiceLevelType == levelType)
                    return t;

            return null;
        }
    }
}
