/*
 * Maps hd_request, the central request table, as one shared MapTable and supplies the filters and
 * the insert guard used against it. The constructor registers the request's own columns, appends
 * ProjectTable's name column and adds a relation to ProjectTable through id_project, so reads
 * through this table can carry the project name. Each Create method wraps one column, looked up by
 * its constant, with the caller's value. Ids and state use RelationalCondition, descriptions use
 * LikeCondition, single days use FilterByDate and ranges use FilterByInterval. InsertDemo counts
 * the existing rows before it calls Insert.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;
using DbCoreLikeCondition = LanmeRel.Core.Data.LikeCondition;
using DbCoreDateCondition = LanmeRel.Core.Data.FilterByDate;
using DbCoreBetweenCondition = LanmeRel.Core.Data.FilterByInterval;
using DbCoreRelation = LanmeRel.Core.Data.Relation;
using DbCoreFactory = LanmeRel.Core.Data.DataFactory;
using DbCoreRow = LanmeRel.Core.Data.DaoRow;
using DbCoreException = LanmeRel.HelpDesk.Exceptions.DataAccessException;
using THdProject = LanmeRel.HelpDesk.Data.ProjectTable;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdRequest : AbstractTable
	{
		public const string Table = "hd_request";
		public const string ColumnId = "id";
		public const string ColumnIdProject = "id_project";
		public const string ColumnIdOperator = "id_operator";
		public const string ColumnIdRequestType = "id_request_type";
		public const string ColumnIdBusinessRelation = "id_business_relation";
		public const string ColumnIdServiceLevelType = "id_service_level_type";
		public const string ColumnIdTechnology = "id_technology";
		public const string ColumnIdEquipment = "id_equipment";
		public const string ColumnIdFailure = "id_failure";
		public const string ColumnIdMessage = "id_message";
		public const string ColumnIdInstallation = "id_installation";
		public const string ColumnIdCustomer = "id_customer";
		public const string ColumnPin = "pin";

		public const string ColumnIdTechnician = "id_technician";
		public const string ColumnIdBusinessRelationTechnician = "id_business_relation_technician";
		public const string ColumnIdServiceLevelTypeTechnician = "id_service_level_type_technician";
		public const string ColumnIdTechnologyTechnician = "id_technology_technician";
		public const string ColumnIdEquipmentTechnician = "id_equipment_technician";
		public const string ColumnIdFailureTechnician = "id_failure_technician";
		public const string ColumnServiceLevelLimitTechnician = "service_level_limit_technician";
		public const string ColumnLevelEstimatedTimeTechnician = "level_estimated_time_technician";

		public const string ColumnRequestTime = "request_time";
		public const string ColumnActionEndTime = "action_end_time";
		public const string ColumnRequestEndTime = "request_end_time";
		public const string ColumnHandleTime = "handle_time";
		public const string ColumnLevelEstimatedTime = "level_estimated_time";
		public const string ColumnPutOffTime = "put_off_time";
		public const string ColumnServiceLevelLimit = "service_level_limit";
		public const string ColumnRequestState = "request_state";
		public const string ColumnStatusInfo = "status_info";
		public const string ColumnCustomerDescription = "customer_description";
		public const string ColumnInternalDescription = "internal_description";
		public const string ColumnCallingPerson = "calling_person";
		public const string ColumnBackwardContact = "backward_contact";

		public const string ColumnProjectCreated = "project_created";
		public const string ColumnLastChangeUser = "last_change_user";
		public const string ColumnLastChangeDate = "last_change_date";
		public const string ColumnUid = "uid";
		public const string ColumnIdCall = "id_call";

		
		/// <summary>
		/// The order here is the order of Columns. It runs: id first, then the integer foreign
		/// keys, then the technician block. After that come the DateTime fields,
		/// service_level_limit as Double, request_state as Byte, the text fields, and finally
		/// project_created, last_change_user and last_change_date.
		/// </summary>
		private THdRequest() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			// Kept in a local so that the ProjectTable relation added at the end uses this exact
			// column object rather than a new column with the same name.
			DbCoreColumn column = new DbCoreColumn(ColumnIdProject, DataType.Int);
			Columns.Add(column);
			Columns.Add(new DbCoreColumn(ColumnIdOperator, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdRequestType, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdBusinessRelation, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdServiceLevelType, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdTechnology, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdEquipment, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdFailure, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdInstallation, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdCustomer, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnPin, DataType.Int));

			Columns.Add(new DbCoreColumn(ColumnIdTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdBusinessRelationTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdServiceLevelTypeTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdTechnologyTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdEquipmentTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdFailureTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnServiceLevelLimitTechnician, DataType.Double));
			Columns.Add(new DbCoreColumn(ColumnLevelEstimatedTimeTechnician, DataType.DateTime));

			Columns.Add(new DbCoreColumn(ColumnRequestTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnActionEndTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnRequestEndTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnHandleTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnLevelEstimatedTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnPutOffTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnServiceLevelLimit, DataType.Double));
			// Stored states are Byte values, 0 to 255, while CreateByRequestState takes an int for
			// this column.
			Columns.Add(new DbCoreColumn(ColumnRequestState, DataType.Byte));
			Columns.Add(new DbCoreColumn(ColumnStatusInfo, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnCustomerDescription, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnInternalDescription, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnCallingPerson, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnBackwardContact, DataType.String));

			Columns.Add(new DbCoreColumn(ColumnProjectCreated, DataType.Boolean));
			Columns.Add(new DbCoreColumn(ColumnLastChangeUser, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnLastChangeDate, DataType.DateTime));
			
			// This column comes from ProjectTable, not from hd_request. It reaches its table
			// through the relation added next, so the two lines belong together.
			Columns.Add(THdProject.Instance.Columns[THdProject.ColumnName]);
			
			// Joins ProjectTable on this table's id_project column. THdDataToGrid looks up this
			// same column by its constant and builds the same join.
			Relations.Add(new DbCoreRelation(THdProject.Instance, column));
		}

		/// <summary>
		/// THdDataToGrid, THdDataToComboName and THdDataToCombo read columns through Instance in
		/// their constructors. That access runs this initializer first if it has not already run.
		/// </summary>
		private static THdRequest instance = new THdRequest();
		public static THdRequest Instance
		{
			get
			{
				return instance;
			}
		}
		
		/// <summary>
		/// Caps the table at ten rows. GetRowCount is called with a null condition. At 10 or more
		/// rows, a DataAccessException carrying the demo-limit text is thrown and Insert is never
		/// reached. With 9 rows the insert goes ahead and the count becomes 10, so the next call
		/// fails. Counting and inserting are two separate calls on the factory.
		/// </summary>
		public override void InsertDemo(DbCoreFactory factory, DbCoreRow row)
		{
			int count = GetRowCount(factory, null);
			if (count >= 10)
				throw new DbCoreException(LanmeRel.HelpDesk.Resources.Texts.DemoVersionLimitRequests);

			Insert(factory, row);
		}
		

		/// <summary>
		/// The By filters in this class pass only a value and a column, so each uses the
		/// two-argument RelationalCondition. CreateByRequestState is the one that also takes an
		/// operator.
		/// </summary>
		public DbCoreCondition CreateByIdOperator(int idOperator)
		{
			return new DbCoreCondition(idOperator, Columns[ColumnIdOperator]);
		}

		public DbCoreCondition CreateByIdTechnician(int idTechnician)
		{
			return new DbCoreCondition(idTechnician, Columns[ColumnIdTechnician]);
		}

		public DbCoreCondition CreateByIdRequestType(int idRequestType)
		{
			return new DbCoreCondition(idRequestType, Columns[ColumnIdRequestType]);
		}

		public DbCoreCondition CreateByIdTechnology(int idTechnology)
		{
			return new DbCoreCondition(idTechnology, Columns[ColumnIdTechnology]);
		}

		public DbCoreCondition CreateByIdEquipment(int idEquipment)
		{
			return new DbCoreCondition(idEquipment, Columns[ColumnIdEquipment]);
		}

		public DbCoreCondition CreateByIdFailure(int idFailure)
		{
			return new DbCoreCondition(idFailure, Columns[ColumnIdFailure]);
		}

		public DbCoreCondition CreateByIdCustomer(int idCustomer)
		{
			return new DbCoreCondition(idCustomer, Columns[ColumnIdCustomer]);
		}

		/// <summary>
		/// pin is an Int column here, so the filter takes an int. THdDataToComboName and
		/// THdDataToGrid join AgreementTable through this same column.
		/// </summary>
		public DbCoreCondition CreateByPin(int pin)
		{
			return new DbCoreCondition(pin, Columns[ColumnPin]);
		}

		public DbCoreCondition CreateByIdBusinessRelation(int idBusinessRelation)
		{
			return new DbCoreCondition(idBusinessRelation, Columns[ColumnIdBusinessRelation]);
		}

		public DbCoreCondition CreateByIdProject(int idProject)
		{
			return new DbCoreCondition(idProject, Columns[ColumnIdProject]);
		}

		/// <summary>
		/// Both description filters hand the text unchanged to LikeCondition, which decides how the
		/// pattern is matched.
		/// </summary>
		public DbCoreLikeCondition CreateLikeCustomerDescription(string customerDescription)
		{
			return new DbCoreLikeCondition(customerDescription, Columns[ColumnCustomerDescription]);
		}

		public DbCoreLikeCondition CreateLikeInternalDescription(string internalDescription)
		{
			return new DbCoreLikeCondition(internalDescription, Columns[ColumnInternalDescription]);
		}

		/// <summary>
		/// The caller's RelationalOperator is passed through, so any comparison it offers can be
		/// applied to the Byte request_state column, not only a fixed one.
		/// </summary>
		public DbCoreCondition CreateByRequestState(int requestState, RelationalOperator relationalOperator)
		{
			return new DbCoreCondition(requestState, Columns[ColumnRequestState], relationalOperator);
		}

		/// <summary>
		/// Keeps only the calendar day of the argument. A value at 08:15 and one at 17:40 on the
		/// same day give identical conditions. CreateBetweenLevelEstimatedTime passes its DateTime
		/// values whole instead.
		/// </summary>
		public DbCoreDateCondition CreateByLevelEstimatedTime(DateTime levelEstimatedTime)
		{
			return new DbCoreDateCondition(levelEstimatedTime.Year, levelEstimatedTime.Month, levelEstimatedTime.Day, Columns[ColumnLevelEstimatedTime]);
		}

		/// <summary>
		/// Both bounds are DateTime?, so either may be null. FilterByInterval receives them
		/// unchanged, in From then To order, and decides how an open side is treated.
		/// </summary>
		public DbCoreBetweenCondition CreateBetweenLevelEstimatedTime(DateTime? levelEstimatedTimeFrom, DateTime? levelEstimatedTimeTo)
		{
			return new DbCoreBetweenCondition(levelEstimatedTimeFrom, levelEstimatedTimeTo, Columns[ColumnLevelEstimatedTime]);
		}

		/// <summary>
		/// Applies the same day-only reduction as CreateByLevelEstimatedTime, here to request_time.
		/// </summary>
		public DbCoreDateCondition CreateByRequestTime(DateTime requestTime)
		{
			return new DbCoreDateCondition(requestTime.Year, requestTime.Month, requestTime.Day, Columns[ColumnRequestTime]);
		}

		/// <summary>
		/// The range filters for request_time, request_end_time and put_off_time pass their
		/// nullable bounds straight through, each against its own DateTime column.
		/// </summary>
		public DbCoreBetweenCondition CreateBetweenRequestTime(DateTime? requestTimeFrom, DateTime? requestTimeTo)
		{
			return new DbCoreBetweenCondition(requestTimeFrom, requestTimeTo, Columns[ColumnRequestTime]);
		}

		public DbCoreBetweenCondition CreateBetweenRequestEndTime(DateTime? requestEndTimeFrom, DateTime? requestEndTimeTo)
		{
			return new DbCoreBetweenCondition(requestEndTimeFrom, requestEndTimeTo, Columns[ColumnRequestEndTime]);
		}

		public DbCoreBetweenCondition CreateBetweenPutOffTime(DateTime? putOffTimeFrom, DateTime? putOffTimeTo)
		{
			return new DbCoreBetweenCondition(putOffTimeFrom, putOffTimeTo, Columns[ColumnPutOffTime]);
		}
	}	
}
