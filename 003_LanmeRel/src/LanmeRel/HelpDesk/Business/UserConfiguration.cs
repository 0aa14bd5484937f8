using LanmeRel.Core.Business;

namespace LanmeRel.HelpDesk.Business {
    /// <summary>
    /// Wraps a ConfigurationUserItems list that is filled on construction. Saving saves that whole list.
    /// </summary>
    public class UserConfiguration : Core.Business.BusinessObject {
        
        private ConfigurationUserItems items;
        
        public UserConfiguration(BusinessApplication application) : 
                base(application) {
            this.items = new ConfigurationUserItems(application);
            this.items.Fill();
        }
        
        /// <summary>
        /// Always empty; this object has no identifying text of its own.
        /// </summary>
        public override string UniqueText {
			get { return ""; }
        }
        
        public override void Save() {
            this.items.Save();
        }
    }
}
