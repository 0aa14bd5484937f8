/*
 * Defines the row shape of a request grid over hd_request. From THdRequest it takes request id,
 * project id, request time, request end time, level estimated time and state, and it adds the
 * project name from ProjectTable. Three relations chain the joins: ProjectTable by the request's
 * id_project, AgreementTable by the request's pin, and THdAgreementGroup by AgreementTable's
 * id_agreement_group. Rows sort newest request_time first.
 */
using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreRelation = LanmeRel.Core.Data.Relation;
using DbCoreOrderByColumn = LanmeRel.Core.Data.TableOrderByColumn;
using OrderByDirection = LanmeRel.Core.Data.SortOrder;
using THdContact = LanmeRel.HelpDesk.Data.AgreementTable;
using THdProject = LanmeRel.HelpDesk.Data.ProjectTable;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdDataToGrid : AbstractTable
	{
		private THdDataToGrid() : base("hd_request")
		{
			Columns.Add(THdRequest.Instance.Columns[THdRequest.ColumnId]);
			
			DbCoreColumn idProject = THdRequest.Instance.Columns[THdRequest.ColumnIdProject];
			DbCoreColumn pin = THdRequest.Instance.Columns[THdRequest.ColumnPin];
			// This column is taken from AgreementTable, not from the request. The agreement group
			// join therefore goes through the contact row matched by pin, so the pin relation has
			// to stay in place for it.
			DbCoreColumn idAgreementGroup = THdContact.Instance.Columns["id_agreement_group"];

			Columns.Add(idProject);
			Columns.Add(THdRequest.Instance.Columns[THdRequest.ColumnRequestTime]);
			Columns.Add(THdRequest.Instance.Columns[THdRequest.ColumnRequestEndTime]);
			Columns.Add(THdRequest.Instance.Columns[THdRequest.ColumnLevelEstimatedTime]);
			Columns.Add(THdRequest.Instance.Columns[THdRequest.ColumnRequestState]);
			Columns.Add(THdProject.Instance.Columns[THdProject.ColumnName]);

			Relations.Add(new DbCoreRelation(THdProject.Instance, idProject));
			Relations.Add(new DbCoreRelation(THdContact.Instance, pin));
			Relations.Add(new DbCoreRelation(THdAgreementGroup.Instance, idAgreementGroup));

			// Descending order on request_time puts the latest requests at the top of the grid.
			OrderByColumns.Add(new DbCoreOrderByColumn(THdRequest.Instance.Columns[THdRequest.ColumnRequestTime], OrderByDirection.Desc));
		}

		private static THdDataToGrid instance = new THdDataToGrid();
		public static THdDataToGrid Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
