/*
 * Handles conference categories through the stored procedure Mst_Sp_ConferenceCategory, using the
 * same @Action-based pattern as the other category classes. The caller sets properties on an
 * instance, and each method copies the properties it needs into a fixed-size SqlParameter array.
 * The method then hands that array to ObjSql to bind a GridView or DropDownList or to return a
 * number or a data reader. Any exception is caught and published through ObjEx. Disconnect runs in
 * finally, and the caller gets 0, null or nothing instead of an exception.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
/// <summary>
/// Summary description for ConferenceCategory
/// </summary>
namespace Component
{
    /// <summary>
    /// Each method reads its inputs from the current property values, so the properties a call
    /// sends must be set first.
    /// </summary>
    public class ConferenceCategory
    {
        #region objects
        /// <summary>
        /// Helper object used by every method. Each call ends with its Disconnect in finally.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        /// <summary>
        /// Every catch block in the class hands its exception here together with a message string.
        /// </summary>
        Utility.ManageException ObjEx = new Utility.ManageException();
        #endregion
        #region public Variables
        int _ConferenceCategoryID;
        string _ConferenceCategoryName = String.Empty;
        string _ConferenceCategoryNameURL = String.Empty;
        int _displayOrder;
        /// <summary>
        /// Save and update send this field. The class does not restrict its value.
        /// </summary>
        int _activeStatus;
        string _updatedBy = String.Empty;
        /// <summary>
        /// Captured once at construction in UTC. Only UpdateConferenceCategoryByID sends it, so an
        /// instance reused later sends its creation time unless UpdatedOn is reassigned.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
        /// <summary>
        /// This field and the next three meta fields are sent only by save and update.
        /// </summary>
        string _metaTitle = String.Empty;
        string _metaKeywords = String.Empty;
        string _metaDescriptions = String.Empty;
        string _MetaSchema = String.Empty;
        #endregion

        #region constructor
        public ConferenceCategory()
        {

        }
        #endregion

        #region variableDeclarations
        public int ConferenceCategoryID
        {
            get { return _ConferenceCategoryID; }
            set { _ConferenceCategoryID = value; }
        }
        public string ConferenceCategoryName
        {
            get { return _ConferenceCategoryName; }
            set { _ConferenceCategoryName = value; }
        }
        public string ConferenceCategoryNameURL
        {
            get { return _ConferenceCategoryNameURL; }
            set { _ConferenceCategoryNameURL = value; }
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
        #endregion

        #region functions

        /// <summary>
        /// description: this function gets all records from database
        /// and display in gridview
        /// </summary>
        /// <param name="ConferenceCategoryGrid"></param>
        public void SelectAllConferenceCategory(GridView ConferenceCategoryGrid)
        {
            // The array length matches the three entries filled below. A larger array would leave
            // null slots, and a smaller one throws before the call.
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectAllConferenceCategory");
                sqlpara[1] = new SqlParameter("@ConferenceCategoryName", ConferenceCategoryName);                
                sqlpara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // Sends the name and UpdatedBy along with the action. GdBind_SNO receives the grid
                // and does the binding, so nothing is returned here.
                ObjSql.GdBind_SNO(ConferenceCategoryGrid, "Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// description: this function is bind the All ConferenceCategory in dropdown
        /// </summary>
        /// <param name="DdConferenceCategory"></param>
        /// <param name="ConferenceCategoryName"></param>
        /// <param name="ConferenceCategoryID"></param>
        public void SelectAllConferenceCategoryForDD(DropDownList DdConferenceCategory, string ConferenceCategoryName, string ConferenceCategoryID)
        {
            SqlParameter[] sqlpara = new SqlParameter[1];
            try
            {
                // Sends only @Action and fixes the list's text and value columns to
                // ConferenceCategoryName and ConferenceCategoryID.
                sqlpara[0] = new SqlParameter("@Action", "SelectAllConferenceCategoryForDD");
                ObjSql.DdBing(DdConferenceCategory, "Mst_Sp_ConferenceCategory", "ConferenceCategoryName", "ConferenceCategoryID", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure BindDdConferenceCategory()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// description: this function get the ConferenceCategory data by ID
        /// and display in Textbox
        /// </summary>
        /// <returns></returns>
        public SqlDataReader SelectConferenceCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectConferenceCategoryByID");
                // The ConferenceCategoryID property must be set before the call, or 0 is sent.
                sqlpara[1] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                return ObjSql.GetDatareaderProc("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure GetConferenceCategoryData()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Returned only when the catch ran, so the caller gets null instead of an exception.
            return null;
        }

        /// <summary>
        /// description: this function save the ConferenceCategory
        /// </summary>
        /// <returns></returns>
        public int SaveNewConferenceCategory()
        {
            SqlParameter[] sqlpara = new SqlParameter[10];
            try
            {
                // Sends ten parameters, without an ID and without UpdatedOn. The 0 at the end of
                // the method is what a caller sees after an exception.
                sqlpara[0] = new SqlParameter("@Action", "SaveNewConferenceCategory");
                sqlpara[1] = new SqlParameter("@ConferenceCategoryName", ConferenceCategoryName);
                sqlpara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlpara[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlpara[4] = new SqlParameter("@ConferenceCategoryNameURL", ConferenceCategoryNameURL);
                sqlpara[5] = new SqlParameter("@MetaTitle", MetaTitle);
                sqlpara[6] = new SqlParameter("@MetaKeywords", MetaKeywords);
                sqlpara[7] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                sqlpara[8] = new SqlParameter("@MetaSchema", MetaSchema);
                sqlpara[9] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SaveConferenceCategory()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function update the ConferenceCategory
        /// update by ID
        /// </summary>
        /// <returns></returns>
        public int UpdateConferenceCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[12];
            try
            {
                // Sends twelve parameters, adding the ID and UpdatedOn to the save's fields. It
                // uses the parameter names @Updatedby and @Updatedon.
                sqlpara[0] = new SqlParameter("@Action", "UpdateConferenceCategoryByID");
                sqlpara[1] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                sqlpara[2] = new SqlParameter("@ConferenceCategoryName", ConferenceCategoryName);
                sqlpara[3] = new SqlParameter("@ConferenceCategoryNameURL", ConferenceCategoryNameURL);
                sqlpara[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlpara[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlpara[6] = new SqlParameter("@Updatedby", UpdatedBy);
                sqlpara[7] = new SqlParameter("@Updatedon", UpdatedOn);
                sqlpara[8] = new SqlParameter("@MetaTitle", MetaTitle);
                sqlpara[9] = new SqlParameter("@MetaKeywords", MetaKeywords);
                sqlpara[10] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                sqlpara[11] = new SqlParameter("@MetaSchema", MetaSchema);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure UpdateConferenceCategoryByID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function is update the display order
        /// </summary>
        /// <returns></returns>
        public int UpdateConferenceCategoryDisplayOrder()
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                // Only the ID and DisplayOrder are sent, so other properties can stay at their
                // defaults for a reorder.
                sqlpara[0] = new SqlParameter("@Action", "UpdateConferenceCategoryDisplayOrder");
                sqlpara[1] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                sqlpara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function delete the ConferenceCategory
        /// delete by ID
        /// </summary>
        /// <returns></returns>
        public int DeletConferenceCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "DeletConferenceCategoryByID");
                // The delete is keyed only on ConferenceCategoryID.
                sqlpara[1] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure DeletConferenceCategoryByID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        /// <summary>
        /// Sends the name and UpdatedBy under UpdateStatusInBulkByAdmin without any ID. It returns
        /// the ExcuteProce result, or 0 after a caught exception.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                sqlpara[1] = new SqlParameter("@ConferenceCategoryName", ConferenceCategoryName);
                sqlpara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function select the Max Display order
        /// </summary>
        /// <returns></returns>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] sqlpara = new SqlParameter[1];
            try
            {
                // Sends only the action. The result comes back through ExcuteProce, and a caught
                // exception yields 0.
                sqlpara[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public void SelectAllActiveConferenceCategoryForDD(DropDownList DdConferenceCategory, string ConferenceCategoryName, string ConferenceCategoryID)
        {
            SqlParameter[] sqlpara = new SqlParameter[1];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectAllActiveConferenceCategoryForDD");
                ObjSql.DdBing(DdConferenceCategory, "Mst_Sp_ConferenceCategory", "ConferenceCategoryName", "ConferenceCategoryID", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveConferenceCategoryForDD()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        #endregion


    }
}
