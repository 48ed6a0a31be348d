/*
 * Holds one user-type record as settable properties and passes them to the Mst_Sp_UserType stored
 * procedure, choosing the operation with an @Action string on every call. Callers set the
 * properties a method reads, then call it; each method fills a fixed-size SqlParameter array, runs
 * it through the Connect helper in ObjSql, sends exceptions to ObjEx.PublishError without
 * rethrowing, and calls Disconnect in finally. Unlike the testimonial calls, the save here sends
 * UpdatedBy, and the update also sends UpdatedOn. Failures surface as 0, null or, for the binders,
 * nothing.
 */
using System;
using Utility;
using System.Data;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
namespace Component
{
    public class UserType
    {
        /// <summary>
        /// Defaults to 0, which is the value the ID-based calls send if UserTypeID is never
        /// assigned.
        /// </summary>
        private int _UserTypeID;
        /// <summary>
        /// Strings default to string.Empty, so unset values reach the procedure as "" rather than
        /// null.
        /// </summary>
        private string _UserTypeName = string.Empty;
        private string _UserTypeNameURL = string.Empty;
        private int _displayOrder;
        private int _activeStatus;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;

        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;

        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        public UserType()
		{
             
		}
        public int UserTypeID
        {
            get { return _UserTypeID; }
            set { _UserTypeID = value; }
        }
        public string UserTypeName
        {
            get { return _UserTypeName; }
            set { _UserTypeName = value; }
        }
        public string UserTypeNameURL
        {
            get { return _UserTypeNameURL; }
            set { _UserTypeNameURL = value; }
        }
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }
        public int ActiveStatus
        {
            get { return _activeStatus; }
            set { _activeStatus = value; }
        }
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { _updatedBy = value; }
        }
        public DateTime UpdatedOn
        {
            get { return _updatedOn; }
            set { _updatedOn = value; }
        }
        public string MetaTitle
        {
            get { return _metaTitle; }
            set { _metaTitle = value; }
        }
        public string MetaKeywords
        {
            get { return _metaKeywords; }
            set { _metaKeywords = value; }
        }
        public string MetaDescriptions
        {
            get { return _metaDescriptions; }
            set { _metaDescriptions = value; }
        }
        public string MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }



        /// <summary>
        /// Binds the grid through GdBind_SNO, sending UserTypeName and UpdatedBy as currently set;
        /// any failure is seen only through PublishError.
        /// </summary>
        public void SelectAllUserType(GridView UserTypeGrid)
        {
            // Keep the array length equal to the number of slots filled below when parameters are
            // added or removed.
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllUserType");
                Params[1] = new SqlParameter("@UserTypeName", UserTypeName);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(UserTypeGrid, "Mst_Sp_UserType", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", er);
                return;
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        public void SelectAllUserTypeForDD(DropDownList DdUserType, string UserTypeName, string UserTypeID)
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllUserTypeForDD");
                ObjSql.DdBing(DdUserType, "Mst_Sp_UserType", "UserTypeName", "UserTypeID", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure BindDdUserType()", er);
                return;
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

     
        /// <summary>
        /// Requires UserTypeID to be set first. The reader is returned from inside try, so it is
        /// obtained before finally runs Disconnect; it returns null after a caught exception.
        /// </summary>
        public SqlDataReader SelectUserTypeByID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectUserTypeByID");
                Params[1] = new SqlParameter("@UserTypeID", UserTypeID);
                return ObjSql.GetDatareaderProc("Mst_Sp_UserType", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure GetUserTypeData()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Inserts from UserTypeName, DisplayOrder, ActiveStatus, UserTypeNameURL and UpdatedBy;
        /// the ID and UpdatedOn are not sent. Returns ExcuteProce's int, or 0 after an exception.
        /// </summary>
        public int SaveNewUserType()
        {
            SqlParameter[] Params = new SqlParameter[6];
            try
            {
                Params[0] = new SqlParameter("@Action", "SaveNewUserType");
                Params[1] = new SqlParameter("@UserTypeName", UserTypeName);
                Params[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Params[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[4] = new SqlParameter("@UserTypeNameURL", UserTypeNameURL);
                Params[5] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SaveUserType()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends the ID plus every editable field and both audit values, so all of them should be
        /// set; an unset UpdatedBy goes as "" and an unset UpdatedOn as the construction time.
        /// </summary>
        public int UpdateUserTypeByID()
        {
            SqlParameter[] Params = new SqlParameter[8];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateUserTypeByID");
                Params[1] = new SqlParameter("@UserTypeID", UserTypeID);
                Params[2] = new SqlParameter("@UserTypeName", UserTypeName);
                Params[3] = new SqlParameter("@UserTypeNameURL", UserTypeNameURL);
                Params[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Params[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[6] = new SqlParameter("@Updatedby", UpdatedBy);
                Params[7] = new SqlParameter("@Updatedon", UpdatedOn);
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateUserTypeByID()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends only UserTypeID and DisplayOrder, so set both before calling.
        /// </summary>
        public int UpdateUserTypeDisplayOrder()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateUserTypeDisplayOrder");
                Params[1] = new SqlParameter("@UserTypeID", UserTypeID);
                Params[2] = new SqlParameter("@DisplayOrder", DisplayOrder);              
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Deletes by UserTypeID alone, returning 0 if an exception was caught.
        /// </summary>
        public int DeletUserTypeByID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "DeletUserTypeByID");
                Params[1] = new SqlParameter("@UserTypeID", UserTypeID);
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure DeletUserTypeByID()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends UserTypeName and UpdatedBy with the bulk action; no ID is included.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                Params[1] = new SqlParameter("@UserTypeName", UserTypeName);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", er);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }
        /// <summary>
        /// Returns the int ExcuteProce produces for the SelectMaxDisplayOrder action, or 0 on a
        /// caught exception.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_UserType", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public DataSet SelectAllUserTypeForAdmin()
        {

            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllUserTypeForAdmin");
                return ObjSql.GetDsetProc("Mst_Sp_UserType", Params);
            }
            catch (Exception Exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllUserTypeForAdmin()", Exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Differs from SelectAllUserTypeForAdmin only in its action string; instance properties do
        /// not affect it, and callers must handle a null result.
        /// </summary>
        public DataSet SelectAllActiveUserTypeForAdmin()
        {

            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllActiveUserTypeForAdmin");
                return ObjSql.GetDsetProc("Mst_Sp_UserType", Params);
            }
            catch (Exception Exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveUserTypeForAdmin()", Exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

    }
}
