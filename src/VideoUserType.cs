/*
 * Links a video to a user type through the Mst_Sp_VideoUserType stored procedure, with an @Action
 * string choosing the operation. A caller sets VideoID, plus UserTypeID when saving, and then
 * calls a method. The method sends those values through Utility.Connect and calls Disconnect in
 * finally. Errors are published, not rethrown, so a failure appears as 0 or null.
 */
using System;
using System.Data.SqlClient;
namespace Component
{
	/// <summary>
	/// Summary description for VideoUserType.
	/// </summary>
	public class VideoUserType
	{
		#region Variables and objects
		Utility.Connect ObjSql = new Utility.Connect();
		Utility.CommanFunction ObjComm = new Utility.CommanFunction();
		Utility.ManageException ObjEx = new Utility.ManageException();
		private int _VideoUserTypeID;
		private int _VideoID;
		private int _UserTypeID;
		private int _activeStatus;
		private string _updatedBy=string.Empty;
		private DateTime _updatedOn=DateTime.UtcNow;
		#endregion

		#region Properties
		public int VideoUserTypeID
		{

			get
			{
				return _VideoUserTypeID; 
			}
			set
			{
				_VideoUserTypeID = value;
			}
		}
		public int VideoID
		{

			get
			{
				return _VideoID; 
			}
			set
			{
				_VideoID = value;
			}
		}
		public int UserTypeID
		{
			get
			{
				return _UserTypeID; 
			}
			set
			{
				_UserTypeID = value;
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
        #endregion
        #region Procedure

        // To insert new record for User Type
        public int SaveVideoUserType()
		{
			// Each call sends one UserTypeID and VideoID pair. Linking a video to several user
			// types takes one call per UserTypeID, changing the property between calls.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SaveVideoUserType");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@UserTypeID", UserTypeID);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
				return ObjSql.ExcuteProce("Mst_Sp_VideoUserType",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SaveVideoUserType()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}
        

		public System.Data.SqlClient.SqlDataReader SelectVideoUserTypeDataByVideoID()
			{
				// Disconnect runs in finally after the reader is produced but before the caller
				// receives it. The method returns null after a published error.
				System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
				try
				{
					ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectVideoUserTypeDataByVideoID");
					ParaMeters[1]= new System.Data.SqlClient.SqlParameter("@VideoID",VideoID);
                   
					return ObjSql.GetDatareaderProc("Mst_Sp_VideoUserType",ParaMeters);
				}
				catch(Exception e)
				{
					ObjEx.PublishError("Error in procedure SelectVideoUserTypeDataByVideoID()",e);
				}
				finally
				{
					ObjSql.Disconnect();
				}
				return null;
			}

		//To delete the user type relationships of a video
		public int DeleteVideoUserTypeDataByVideoID()
			{
				// Only VideoID goes with the action, not UserTypeID. The method returns 0 after a
				// published error.
				System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
				try
				{
					ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","DeleteVideoUserTypeDataByVideoID");
					ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
					return ObjSql.ExcuteProce("Mst_Sp_VideoUserType",ParaMeters);
				}
				catch(Exception e)
				{
					ObjEx.PublishError("Error in procedure DeleteVideoUserTypeDataByVideoID()",e);
				}
				finally
				{
					ObjSql.Disconnect();
				}
				return 0;
			}
        #endregion
    }
}
