/*
 * Holds a workshop category's name, URL name, display order, status and meta fields as properties
 * and sends them to the Mst_Sp_WorkshopCategory stored procedure. An @Action string selects the
 * operation for each call. A caller sets the properties a method needs, such as WorkshopCategoryID
 * for the by-ID, display-order and delete calls, and then invokes it. The method copies the
 * current values into a new SqlParameter array, hands it to the Utility.Connect helper and calls
 * Disconnect in finally. Exceptions go to PublishError and are not rethrown, so a failed save,
 * update or delete returns 0 and a failed reader lookup returns null.
 */
using System;
namespace Component
{
	/// <summary>
	/// Summary description for WorkshopCategory.
	/// </summary>
	public class WorkshopCategory
	{
		#region Variables and objects
		/// <summary>
		/// Every procedure method of this instance goes through this one Connect helper and calls
		/// its Disconnect before returning.
		/// </summary>
		Utility.Connect ObjSql = new Utility.Connect();
		Utility.CommanFunction ObjComm = new Utility.CommanFunction();
		Utility.ManageException ObjEx = new Utility.ManageException();
		/// <summary>
		/// This key is sent by the by-ID lookup, the update, the display-order and the delete
		/// calls. Unset, it is 0.
		/// </summary>
		private int _WorkshopCategoryID;
		/// <summary>
		/// The string fields start as string.Empty, so an unset name or meta value is sent as an
		/// empty string, not null.
		/// </summary>
		private string _WorkshopCategoryName=string.Empty;
		private string _WorkshopCategoryNameURL=string.Empty;
		private int _displayOrder;
		private int _activeStatus;
		private string _updatedBy=string.Empty;
		private DateTime _updatedOn=DateTime.UtcNow;
		private string _metaTitle=string.Empty;
		private string _metaKeywords=string.Empty;
		private string _metaDescriptions=string.Empty;
		private string _MetaSchema=string.Empty;
		#endregion

		#region Properties
		public int WorkshopCategoryID
		{
			get
			{
				return _WorkshopCategoryID; 
			}
			set
			{
				_WorkshopCategoryID = value;
			}
		}

		
		public string WorkshopCategoryName
		{
			get
			{
				return _WorkshopCategoryName; 
			}
			set
			{
				_WorkshopCategoryName = value;
			}
		}

		
		public string WorkshopCategoryNameURL
		{
			get
			{
				return _WorkshopCategoryNameURL; 
			}
			set
			{
				_WorkshopCategoryNameURL = value;
			}
		}
		
		
		public int DisplayOrder
		{

			get
			{
				return _displayOrder; 
			}
			set
			{
				_displayOrder = value;
			}
		}

	
		public int ActiveStatus
		{
			get
			{
				return _activeStatus; 
			}
			set
			{
				_activeStatus = value;
			}
		}

		
		public string UpdatedBy
		{
			get
			{
				return _updatedBy; 
			}
			set
			{
				_updatedBy = value;
			}
		}

		
		public DateTime UpdatedOn
		{
			get
			{
				return _updatedOn; 
			}
			set
			{
				_updatedOn = value;
			}
		}
		
		
		public string MetaTitle
		{
			get
			{
				return _metaTitle; 
			}
			set
			{
				_metaTitle = value;
			}
		}

		
		public string MetaKeywords
		{
			get
			{
				return _metaKeywords; 
			}
			set
			{
				_metaKeywords = value;
			}
		}

		
		public string MetaDescriptions
		{
			get
			{
				return _metaDescriptions; 
			}
			set
			{
				_metaDescriptions = value;
			}
		}

		public string MetaSchema
		{
			get
			{
				return _MetaSchema; 
			}
			set
			{
				_MetaSchema = value;
			}
		}
        #endregion

        #region Procedure
        // To bind Datagrid
        public void SelectAllWorkshopCategory(System.Web.UI.WebControls.GridView WorkshopCategoryGrid)
		{
			// Slots 0–2 are filled before GdBind_SNO binds the grid itself. Errors are published,
			// not rethrown, so the void return gives no sign of failure.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{   
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectAllWorkshopCategory");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryName", WorkshopCategoryName);
                ParaMeters[2] = new System.Data.SqlClient.SqlParameter("@UpdatedBy",UpdatedBy);
				ObjSql.GdBind_SNO(WorkshopCategoryGrid,"Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SelectAll()",e);
			}
			finally
			{
				ObjSql.Disconnect();		
			}
		}
		// To bind Drop down List 
		public void SelectAllWorkshopCategoryForDD(System.Web.UI.WebControls.DropDownList DdWorkshopCategory,string WorkshopCategoryName,string WorkshopCategoryID)
		{
			// Only @Action is sent. DdBing receives the literal column names
			// "WorkshopCategoryName" and "WorkshopCategoryID" for the list.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[1];
			try
			{
				ParaMeters [0]  = new System.Data.SqlClient.SqlParameter("@Action","SelectAllWorkshopCategoryForDD");
				ObjSql.DdBing(DdWorkshopCategory,"Mst_Sp_WorkshopCategory","WorkshopCategoryName","WorkshopCategoryID",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure BindDdWorkshopCategory()",e);
			}
			finally
			{
				ObjSql.Disconnect();		
			}
		}

		//To Get WorkshopCategory info
		public System.Data.SqlClient.SqlDataReader SelectWorkshopCategoryByID()
		{
			// Disconnect runs in finally after GetDatareaderProc returns the reader but before the
			// caller receives it. The method returns null after a published error.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectWorkshopCategoryByID");
				ParaMeters[1]= new System.Data.SqlClient.SqlParameter("@WorkshopCategoryID",WorkshopCategoryID);
                   
				return ObjSql.GetDatareaderProc("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure GetWorkshopCategoryData()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return null;
		}

		// To insert new record
		public int SaveNewWorkshopCategory()
		{
			// Ten parameters in slots 0–9 are sent. The insert includes MetaSchema and UpdatedBy
			// but not the key or UpdatedOn, and it returns ExcuteProce's int or 0 on error.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[10];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SaveNewWorkshopCategory");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryName", WorkshopCategoryName);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				ParaMeters[3]  = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
				ParaMeters[4]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryNameURL", WorkshopCategoryNameURL);
				ParaMeters[5]  = new System.Data.SqlClient.SqlParameter("@MetaTitle", MetaTitle);
				ParaMeters[6]  = new System.Data.SqlClient.SqlParameter("@MetaKeywords", MetaKeywords);
				ParaMeters[7]  = new System.Data.SqlClient.SqlParameter("@MetaDescriptions", MetaDescriptions);
				ParaMeters[8]  = new System.Data.SqlClient.SqlParameter("@MetaSchema", MetaSchema);
				ParaMeters[9]  = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SaveWorkshopCategory()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int UpdateWorkshopCategoryByID()
		{
			// Twelve parameters in slots 0–11 are sent, with UpdatedBy and UpdatedOn going as
			// @Updatedby and @Updatedon. Unless UpdatedOn is set, it carries the construction
			// time: an object created at 09:15 UTC and updated an hour later still sends 09:15.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[12];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateWorkshopCategoryByID");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryName", WorkshopCategoryName);
				ParaMeters[3]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryNameURL", WorkshopCategoryNameURL);
				ParaMeters[4]  = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				ParaMeters[5]  = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
				ParaMeters[6]  = new System.Data.SqlClient.SqlParameter("@Updatedby", UpdatedBy);
				ParaMeters[7]  = new System.Data.SqlClient.SqlParameter("@Updatedon",UpdatedOn);
				ParaMeters[8]  = new System.Data.SqlClient.SqlParameter("@MetaTitle", MetaTitle);
				ParaMeters[9]  = new System.Data.SqlClient.SqlParameter("@MetaKeywords", MetaKeywords);
				ParaMeters[10]  = new System.Data.SqlClient.SqlParameter("@MetaDescriptions", MetaDescriptions);
				ParaMeters[11]  = new System.Data.SqlClient.SqlParameter("@MetaSchema", MetaSchema);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateWorkshopCategoryByID()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		//To update the Display Order WorkshopCategory
		public int UpdateWorkshopCategoryDisplayOrder()
		{
			// Only the key and the new DisplayOrder go with the action, so set both before
			// calling.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateWorkshopCategoryDisplayOrder");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}


		//To Delete existing record
		public int DeletWorkshopCategoryByID()
		{
			// Only the key goes with the action, so an unset WorkshopCategoryID sends 0.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","DeletWorkshopCategoryByID");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure DeletWorkshopCategoryByID()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}
		
		//To select max display order
		public int SelectMaxDisplayOrder()
		{
			// The int from ExcuteProce is returned as is. A published error also yields 0, so 0
			// alone does not prove an empty result.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[1];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectMaxDisplayOrder");
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters); 
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		//To update Category  status
		public int UpdateStatusInBulkByAdmin()
		{
			// WorkshopCategoryName and UpdatedBy are sent instead of a key. How the procedure uses
			// them under this action decides which rows change.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateStatusInBulkByAdmin");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@WorkshopCategoryName", WorkshopCategoryName);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopCategory",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}


		// To bind Drop down List 
		public void SelectAllAllWorkshopCategoryForDD(System.Web.UI.WebControls.DropDownList DdWorkshopCategory,string WorkshopCategoryName,string WorkshopCategoryID)
		{
			// Unlike SelectAllWorkshopCategoryForDD, this also sends ActiveStatus, so set it on
			// the instance first; unset, it sends 0. Slots 0–1 are filled before DdBing receives
			// the literal column names.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
			try
			{
				ParaMeters [0]  = new System.Data.SqlClient.SqlParameter("@Action","SelectAllAllWorkshopCategoryForDD");
				ParaMeters [1]  = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
				ObjSql.DdBing(DdWorkshopCategory,"Mst_Sp_WorkshopCategory","WorkshopCategoryName","WorkshopCategoryID",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SelectAllAllWorkshopCategoryForDD()",e);
			}
			finally
			{
				ObjSql.Disconnect();		
			}
        }
        #endregion
    }
}
