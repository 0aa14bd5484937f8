/*
 * Defines two persistent help desk business objects, each mapped to its own table through GetTable
 * and checked through validation objects. Technology owns a collection of equipments that loads on
 * first access, is saved and deleted along with it, and is dropped on Refresh. Agent links a
 * referenced user to a name, extension and context, and shows the user's employee name by looking
 * up the user's IdEmployee in the application's employee list.
 */
using BusinessTable = LanmeRel.Core.Business.BusinessType;
using DatabaseRow = LanmeRel.Core.Data.DaoRow;
using IDatabaseTable = LanmeRel.Core.Data.MapTable;
using IErrors = LanmeRel.Core.Business.IValidation;
using Errors = LanmeRel.Core.Business.ValidationCollection;
using Textuality = LanmeRel.Core.Business.StringLengthValidation;
using CannotBeEmpty = LanmeRel.Core.Business.RequiredValidation;
using User = LanmeRel.Core.Business.EmployeeUser;
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data;

namespace LanmeRel.HelpDesk.Business
{	
	using Application = LanmeRel.Core.Business.BusinessApplication;
	#region Technology
	[BusinessTable("Technology", "83f1e078-7ef1-4d8e-8a49-5b7fd52d92fc")]	
	public class Technology : PersistentObject {
		/// <summary>
		/// Upper bound enforced by ValidateName on the Name text.
		/// </summary>
		public const int MaxLengthName = 96;
		
		/// <summary>
		/// Cache for the equipment collection; stays null until Equipments is first read, and
		/// Refresh sets it back to null.
		/// </summary>
		private TechnologyEquipments equipments;

		public Technology(Application application) : base(application) {}
		internal Technology(Application application, DatabaseRow row) : base(application, row) {}
		
        public override string UniqueText
        {
            get
            {
                return this.Name;
		    }
	    }

		public String Name
		{
			get { return GetString("name"); } set { SetValue("name", value); }
		}
		
		public TechnologyEquipments Equipments
		{
			get
			{
                // Lazy load: the collection is built and filled from storage once, then the same
                // instance is returned on later reads.
                if (equipments == null)
                {
                    equipments = new TechnologyEquipments(this);
                    equipments.Fill();
                }
				return equipments;
			}
		}

        /// <summary>
        /// Goes through the Equipments property, so saving also loads the equipments first if they
        /// were never read.
        /// </summary>
        protected override void SaveOthers()
        {
            Equipments.Save();
        }

        protected override void DeleteOthers()
        {
            Equipments.Delete();
        }
		
		public override void Refresh()
		{
			base.Refresh ();
            // Cleared after the base refresh so the next read of Equipments refetches instead of
            // returning equipment data from before the refresh.
            equipments = null;
		}

        protected override IDatabaseTable GetTable()
        {
            return LanmeRel.HelpDesk.Data.THdTechnology.Instance;
        }

        public override IErrors Validate()
        {
            // Technology has only one rule: the name must pass the length check against
            // MaxLengthName.
            return ValidateName (Name);
        }
        
        public IErrors ValidateName (String name)
        {
            return new Textuality (name, CoreTexts.Name, MaxLengthName);
        }
    }
	#endregion

	#region Agent
	/// <summary>
	/// Contato telefonico 
	/// </summary>
	[BusinessTable("Agent", "a79e2c7a-cd1f-46a0-9e91-911d867ad7cd")]	
	public class Agent : PersistentObject {
		public const int MaxLengthName = 16;
		public const int MaxLengthExten = 8;
		public const int MaxLengthContext = 16;

		public Agent(Application application) : base(application) {}
		internal Agent(Application application, DatabaseRow row) : base(application, row) {}

        public override String UniqueText
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Reads the employee name through the User property, so an agent with no user reference
        /// throws here rather than returning an empty text.
        /// </summary>
        public override String UniqueText1
        {
            get
            {
                return ((HelpDeskApplication) Application).Employees.GetById((int) User.IdEmployee).Name;
            }
        }

        public User User
        {
            get { return GetReference<User> ("id_user", ((HelpDeskApplication) Application).UserEmployees); } set { SetReference ("id_user", value); }
        }
        
        public String UserName
        {
            get
            {
                // Same lookup as UniqueText1: casts Application to HelpDeskApplication and finds
                // the employee by the user's IdEmployee.
                return ((HelpDeskApplication)Application).Employees.GetById ((int) User.IdEmployee).Name;
            }
        }

		public String Name
		{
			get { return GetString ("name"); } set { SetValue ("name", value); }
		}

		public String Exten
		{
			get { return GetString ("exten"); } set { SetValue ("exten", value); }
		}

		public String Context
		{
			get { return GetString ("context"); } set { SetValue ("context", value); }
		}
		
    	protected override IDatabaseTable GetTable()
        {
            return LanmeRel.HelpDesk.Data.THdAgent.Instance;
        }

        public override IErrors Validate()
        {
            // Each check result is added to one collection, so every failing field is reported
            // together rather than only the first.
            Errors errors = new Errors();

            errors.Add (ValidateUser (User));
            errors.Add (ValidateName (Name));
            errors.Add (ValidateExten (Exten));
            errors.Add (ValidateContext (Context));

            return errors;
        }
        
		public IErrors ValidateUser (User user)
		{
			// Required check: fails when the agent has no user assigned.
			return new CannotBeEmpty(user, Texts.User);
		}

		public IErrors ValidateName (String name)
		{
			return new Textuality (name, CoreTexts.Name, MaxLengthName);
		}

		public IErrors ValidateExten (String exten)
		{
			// Extensions are limited to MaxLengthExten, 8 characters, half the 16 allowed for name
			// and context.
			return new Textuality (exten, Texts.Exten, MaxLengthExten);
		}	
		
		public IErrors ValidateContext (String context)
		{
			return new Textuality (context, Texts.Context, MaxLengthContext);
		}	
	}
	#endregion	
}
