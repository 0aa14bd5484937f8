using BRANEVIK = N0;
using N0.N3.N5;

namespace N0.N1.N12 {
    /// <summary>
    /// Wraps a T53 list that is filled on construction. Saving saves that whole list.
    /// </summary>
    public class T240 : BRANEVIK.N3.N5.T18 {
        
        private T53 items;
        
        public T240(T32 application) : 
                base(application) {
            this.items = new T53(application);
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
