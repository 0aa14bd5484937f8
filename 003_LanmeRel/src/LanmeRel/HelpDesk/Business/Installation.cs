/*
 * Represents an installation record with references to a customer, an agreement, a technology and
 * equipment, plus name, code, info, town and address text and an attachments collection. Equipment
 * is looked up only within the current technology's equipment list. Attachments load lazily on
 * first access, are saved and deleted through the SaveOthers and DeleteOthers overrides, and are
 * dropped on Refresh so the next access reloads them. Validate checks only the Code and Name
 * lengths.
 */
using BusinessException = LanmeRel.Core.Business.IValidation;
using BusinessExceptions = LanmeRel.Core.Business.ValidationCollection;
using StringException = LanmeRel.Core.Business.StringLengthValidation;
using DateNotNullException = LanmeRel.Core.Business.DateRequiredValidation;
using NotNullException = LanmeRel.Core.Business.RequiredValidation;
using DateRangeException = LanmeRel.Framework.Business.DateRangeValidation;
using ClassInfo = LanmeRel.Core.Business.BusinessType;
using BusinessItem = LanmeRel.Core.Business.PersistentObject;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using SR=LanmeRel.HelpDesk.Resources.Texts;
using SC=LanmeRel.Core.Resources.CoreTexts;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.Core.Business.BusinessApplication;
	[ClassInfo("Installation", "5919a5d1-7942-4aed-bdf6-5dc6815d055f")]
	public class Installation: BusinessItem
	{
		/// <summary>
		/// Of these limits, only MaxLengthName and MaxLengthCode are enforced by Validate in this
		/// class.
		/// </summary>
		public const int MaxLengthName = 64;
		public const int MaxLengthCode = 32;
		public const int MaxLengthInfo = 1280;
		public const int MaxLengthPbxString = 16;
		public const int MaxLengthTown = 32;
		public const int MaxLengthAddress = 64;
		
		/// <summary>
		/// Cache for the Attachments property; null means not loaded yet or cleared by Refresh.
		/// </summary>
		private Attachments attachments = null;
		
		public Installation( Application application ) : base( application ) {}
		internal Installation( Application application, Row row ):base( application, row ) { }

		/// <summary>
		/// The installation's Name serves as its identifying text.
		/// </summary>
		public override string UniqueText { get { return Name; } }
		

		#region pakey

		public Customer Customer 
		{
			get { return GetReference( "id_customer" , ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Customers); }
			set { SetReference( "id_customer", value );}
		}

		public Agreement Agreement 
		{
			// The agreement reference is stored in the "pin" column rather than an id_ column.
			get { return GetReference( "pin" , ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Agreements); }
			set { SetReference( "pin", value );}
		}

		public Technology Technology 
		{
			get { return GetReference( "id_technology" , ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Technologies); }
			set { SetReference( "id_technology", value );}
		}

		public Equipment Equipment 
		{
			get 
			{
				// Without a technology there is no list to search, so Equipment reads null even
				// when id_equipment holds a value; Technology is resolved twice, once for the
				// check and once for the lookup.
				if( Technology != null ) 
					return GetReference( "id_equipment" , Technology.Equipments);
				else
					return null;
			}
			// The setter stores the id without checking it belongs to the current technology's
			// equipment.
			set { SetReference( "id_equipment", value );}
		}

		#endregion

		#region properties

		public string Name { get { return this.GetString( "name" ); } set { this.SetValue( "name", value ); } }
		public string Code { get { return this.GetString( "code" ); } set { this.SetValue( "code", value ); } }
		public string Info { get { return this.GetString( "info" ); } set { this.SetValue( "info", value ); } }
		public string EquipmentString { get { return this.GetString( "equipment_string" ); } set { this.SetValue( "equipment_string", value ); } }

		public string Town { get { return this.GetString( "town" ); } set { this.SetValue( "town", value ); } }
		public string Address { get { return this.GetString( "address" ); } set { this.SetValue( "address", value ); } }

		public Attachments Attachments
		{
			get
			{
				// First access builds the collection for this installation and fills it; later
				// accesses return the same instance until Refresh clears it.
				if( attachments == null )
				{
					attachments = new Attachments( this );
					attachments.Fill();
				}

				return attachments;
			}
		}
		#endregion

		protected override void SaveOthers()
		{
			// Goes through the property, so saving a record whose attachments were never read
			// loads them first.
			Attachments.Save();
		}

		protected override void DeleteOthers()
		{
			// Same as saving: the attachments are loaded first if needed, then deleted.
			Attachments.Delete();
		}

		public override void Refresh()
		{
			// Base state is reloaded first, then the cache is cleared so the next Attachments
			// access fills again for the refreshed record.
			base.Refresh ();
			attachments = null;
		}

		protected override Table GetTable() { return LanmeRel.HelpDesk.Data.InstallationTable.Instance; }

		public override BusinessException Validate()
		{
			BusinessExceptions exceptions = new BusinessExceptions();
			exceptions.Add( ValidateCode( Code ) );
			exceptions.Add( ValidateName( Name ) );

			return exceptions;
		}

		public BusinessException ValidateCode( string code )
		{
			return new StringException( code, SC.Code, MaxLengthCode );
		}

		public BusinessException ValidateName( string name )
		{
			return new StringException( name, SC.Name, MaxLengthName );
		}
	}
}
