using Application = N0.N3.N5.T32;
using DictionaryText = N0.N3.N5.T18;
using LanmeRel.HelpDesk.Resources;

namespace N0.N1.N12
{
    /// <summary>
    /// Read-only pairing of a service level kind with the text used as its unique name.
    /// </summary>
    public class ServiceLevelTypeItem : DictionaryText
    {
        private ServiceLevel.T467 serviceLevelType;
        private string text;

        internal ServiceLevelTypeItem(Application application, ServiceLevel.T467 serviceLevelType, string text)
            : base(application)
        {
            this.serviceLevelType = serviceLevelType;
            this.text = text;
        }

        public override string UniqueText
        {
            get { return text; }
        }

        public ServiceLevel.T467 ServiceLevelType
        {
            get { return serviceLevelType; }
        }
    }

    /// <summary>
    /// Fixed list of service level kinds, one entry per ServiceLevel.T467 value, each paired with its
    /// display text.
    /// </summary>
    public class ServiceLevelTypes : N0.N3.N5.T21<ServiceLevelTypeItem>
    {
        internal ServiceLevelTypes(Application application)
            : base(application)
        {
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.UrgentAlarm, Texts.UrgentAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.MajorityAlarm, Texts.MajorityAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.MinorityAlarm, Texts.MinorityAlarm));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.SmallDefect, Texts.SmallDefect));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.OtherRequest, Texts.OtherRequest));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.PeriodicExamination, Texts.PeriodicExamination));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.Maintainance, Texts.Maintainance));
            Add(new ServiceLevelTypeItem(application, ServiceLevel.T467.Consultation, Texts.Consultation));
        }

        /// <summary>
        /// Linear search over the fixed entries; returns null when the kind has no entry in the
        /// list.
        /// </summary>
        public ServiceLevelTypeItem M476(ServiceLevel.T467 levelType)
        {
            foreach (ServiceLevelTypeItem t in this)
                if (t.ServiceLevelType == levelType)
                    return t;

            return null;
        }
    }
}
