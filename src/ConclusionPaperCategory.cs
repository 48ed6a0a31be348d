/*
 * Handles every read and write on conclusion paper categories through one stored procedure,
 * Mst_Sp_ConclusionPaperCategory, and picks the operation with an @Action string. A caller first
 * sets the public properties on an instance and then calls a method. The method copies the
 * properties it needs into SqlParameter values and hands them to the ObjSql helper, which either
 * binds a GridView or DropDownList or returns a number or a data reader. Every method has the same
 * shape: it builds its parameters inside try, passes any exception to ObjEx.PublishError, and
 * calls ObjSql.Disconnect in finally. A failure therefore reaches the caller only as a 0 or null
 * result, or as nothing for the binding methods.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
/// <summary>
/// Summary description for ConclusionPaperCategory
/// </summary>
namespace Component
{
    /// <summary>
    /// Holds one category's values as properties. The methods read the current property values
    /// instead of taking them as arguments, so each property a method sends must be set before the
    /// call.
    /// </summary>
    public class ConclusionPaperCategory
    {
        #region objects
        /// <summary>
        /// Database helper that every method of this instance uses. Each method ends by calling its
        /// Disconnect in a finally block, on both the success and the exception path.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        /// <summary>
        /// Receives every exception caught in this class through PublishError, along with a message
        /// string naming the operation.
        /// </summary>
        Utility.ManageException ObjEx = new Utility.ManageException();
        #endregion
        #region public Variables
        int _ConclusionPaperCategoryID;
        /// <summary>
        /// Starts as an empty string, not null. The grid binding, save, update and bulk status
        /// update all send it.
        /// </summary>
        string _ConclusionPaperCategoryName = String.Empty;
        string _ConclusionPaperCategoryNameURL = String.Empty;
        int _displayOrder;
        int _activeStatus;
        string _updatedBy = String.Empty;
        DateTime _updatedOn = DateTime.UtcNow;
        /// <summary>
        /// This field and the three after it are sent only by save and update, and each starts as
        /// an empty string.
        /// </summary>
        string _metaTitle = String.Empty;
        string _metaKeywords = String.Empty;
        string _metaDescriptions = String.Empty;
        string _MetaSchema = String.Empty;
        #endregion

        #region constructor
        public ConclusionPaperCategory()
        {

        }
        #endregion

        #region variableDeclarations
        public int ConclusionPaperCategoryID
        {
            get { return _ConclusionPaperCategoryID; }
            set { _ConclusionPaperCategoryID = value; }
        }
        public string ConclusionPaperCategoryName
        {
            get { return _ConclusionPaperCategoryName; }
            set { _ConclusionPaperCategoryName = value; }
        }
        public string ConclusionPaperCategoryNameURL
        {
            get { return _ConclusionPaperCategoryNameURL; }
            set { _ConclusionPaperCategoryNameURL = value; }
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
        /// <param name="ConclusionPaperCategoryGrid"></param>
        public void SelectAllConclusionPaperCategory(GridView ConclusionPaperCategoryGrid)
        {
            // Each method sizes its parameter array to exactly the number of entries it fills,
            // here three. Adding a parameter without growing the array throws
            // IndexOutOfRangeException, which the catch only publishes.
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectAllConclusionPaperCategory");
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryName", ConclusionPaperCategoryName);                
                sqlpara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // Passes the grid, the procedure name and the three parameters to GdBind_SNO. The
                // method returns nothing, so a failure is visible only through PublishError.
                ObjSql.GdBind_SNO(ConclusionPaperCategoryGrid, "Mst_Sp_ConclusionPaperCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", exp);
            }
            finally
            {
                // Runs whether the call succeeded or an exception was caught.
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// description: this function is bind the All ConclusionPaperCategory in dropdown
        /// </summary>
        /// <param name="DdConclusionPaperCategory"></param>
        /// <param name="ConclusionPaperCategoryName"></param>
        /// <param name="ConclusionPaperCategoryID"></param>
        public void SelectAllConclusionPaperCategoryForDD(DropDownList DdConclusionPaperCategory, string ConclusionPaperCategoryName, string ConclusionPaperCategoryID)
        {
            SqlParameter[] sqlpara = new SqlParameter[1];
            try
            {
                // Only @Action is sent. The list's text and value fields are fixed as the column
                // names ConclusionPaperCategoryName and ConclusionPaperCategoryID.
                sqlpara[0] = new SqlParameter("@Action", "SelectAllConclusionPaperCategoryForDD");
                ObjSql.DdBing(DdConclusionPaperCategory, "Mst_Sp_ConclusionPaperCategory", "ConclusionPaperCategoryName", "ConclusionPaperCategoryID", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure BindDdConclusionPaperCategory()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// description: this function get the ConclusionPaperCategory data by ID
        /// and display in Textbox
        /// </summary>
        /// <returns></returns>
        public SqlDataReader SelectConclusionPaperCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectConclusionPaperCategoryByID");
                // Reads the ConclusionPaperCategoryID property, so it must be set before the call.
                // With the default 0, the procedure receives 0.
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                // The return sits inside try, so finally still calls Disconnect after
                // GetDatareaderProc returns and before the method exits.
                return ObjSql.GetDatareaderProc("Mst_Sp_ConclusionPaperCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure GetConclusionPaperCategoryData()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after a caught exception. Callers need to check for null before
            // reading.
            return null;
        }

        /// <summary>
        /// description: this function save the ConclusionPaperCategory
        /// </summary>
        /// <returns></returns>
        public int SaveNewConclusionPaperCategory()
        {
            SqlParameter[] sqlpara = new SqlParameter[10];
            try
            {
                // Sends ten parameters. Unlike the update, it sends neither an ID nor @Updatedon.
                sqlpara[0] = new SqlParameter("@Action", "SaveNewConclusionPaperCategory");
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryName", ConclusionPaperCategoryName);
                sqlpara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlpara[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlpara[4] = new SqlParameter("@ConclusionPaperCategoryNameURL", ConclusionPaperCategoryNameURL);
                sqlpara[5] = new SqlParameter("@MetaTitle", MetaTitle);
                sqlpara[6] = new SqlParameter("@MetaKeywords", MetaKeywords);
                sqlpara[7] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                sqlpara[8] = new SqlParameter("@MetaSchema", MetaSchema);
                sqlpara[9] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // Passes back whatever ExcuteProce returns. The 0 at the end of the method is the
                // fallback after a caught exception, so a caller cannot tell that case from a
                // procedure result of 0.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SaveConclusionPaperCategory()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function update the ConclusionPaperCategory
        /// update by ID
        /// </summary>
        /// <returns></returns>
        public int UpdateConclusionPaperCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[12];
            try
            {
                // Sends the same fields as save plus the ID and UpdatedOn, twelve in all. Here the
                // user and time parameters are named @Updatedby and @Updatedon, while the other
                // methods use @UpdatedBy.
                sqlpara[0] = new SqlParameter("@Action", "UpdateConclusionPaperCategoryByID");
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                sqlpara[2] = new SqlParameter("@ConclusionPaperCategoryName", ConclusionPaperCategoryName);
                sqlpara[3] = new SqlParameter("@ConclusionPaperCategoryNameURL", ConclusionPaperCategoryNameURL);
                sqlpara[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlpara[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlpara[6] = new SqlParameter("@Updatedby", UpdatedBy);
                sqlpara[7] = new SqlParameter("@Updatedon", UpdatedOn);
                sqlpara[8] = new SqlParameter("@MetaTitle", MetaTitle);
                sqlpara[9] = new SqlParameter("@MetaKeywords", MetaKeywords);
                sqlpara[10] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                sqlpara[11] = new SqlParameter("@MetaSchema", MetaSchema);
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure UpdateConclusionPaperCategoryByID()", exp);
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
        public int UpdateConclusionPaperCategoryDisplayOrder()
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                // Sends only the ID and the new DisplayOrder, so no other property needs to be set
                // to reorder a row.
                sqlpara[0] = new SqlParameter("@Action", "UpdateConclusionPaperCategoryDisplayOrder");
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                sqlpara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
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
        /// description: this function delete the ConclusionPaperCategory
        /// delete by ID
        /// </summary>
        /// <returns></returns>
        public int DeletConclusionPaperCategoryByID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "DeletConclusionPaperCategoryByID");
                // Identifies the row to delete only by the ConclusionPaperCategoryID property.
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure DeletConclusionPaperCategoryByID()", exp);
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
                sqlpara[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                // Only @Action is sent. The result comes back through ExcuteProce like the writes,
                // and the method returns 0 after a caught exception.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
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
        /// <summary>
        /// Sends the name and UpdatedBy under the UpdateStatusInBulkByAdmin action and returns the
        /// ExcuteProce result, or 0 after a caught exception. No ID is passed, so the procedure
        /// decides which rows it touches.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryName", ConclusionPaperCategoryName);
                sqlpara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperCategory", sqlpara);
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
        /// Binds the list with the same text and value columns as
        /// SelectAllConclusionPaperCategoryForDD. It also sends the UpdatedBy and ActiveStatus
        /// properties with the action, so those two must be set before the call.
        /// </summary>
        public void SelectAllAllActiveConclusionPaperCategoryForDD(DropDownList DdConclusionPaperCategory, string ConclusionPaperCategoryName, string ConclusionPaperCategoryID)
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectAllAllActiveConclusionPaperCategoryForDD");
                sqlpara[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                sqlpara[2] = new SqlParameter("@ActiveStatus", ActiveStatus);
                ObjSql.DdBing(DdConclusionPaperCategory, "Mst_Sp_ConclusionPaperCategory", "ConclusionPaperCategoryName", "ConclusionPaperCategoryID", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllAllActiveConclusionPaperCategoryForDD()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Description: This function is used to check url is duplicate or not
        /// </summary>
        /// <param name="ConclusionPaperCategoryNameURL"></param>
        /// <returns></returns>
        public int SelectConclusionPaperCategoryIDbyCategoryNameURL(string ConclusionPaperCategoryNameURL)
        {
                // The method's parameter hides the property of the same name, so the value sent is
                // the argument and the property stays unchanged.
                SqlParameter[] sqlpara = new SqlParameter[2];
                try
                {
                    sqlpara[0] = new SqlParameter("@Action", "SelectConclusionPaperCategoryIDbyCategoryNameURL");
                    sqlpara[1] = new SqlParameter("@ConclusionPaperCategoryNameURL", ConclusionPaperCategoryNameURL);
                    // Convert.ToInt32 turns a null scalar into 0 and throws InvalidCastException
                    // on DBNull, which the catch also turns into 0. A caller testing the result
                    // against 0 sees 0 both when no row comes back and when the call fails.
                    return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_ConclusionPaperCategory", sqlpara));
                }
                catch (Exception exp)
                {
                    ObjEx.PublishError("Error in procedure SelectConclusionPaperCategoryIDbyCategoryNameURL()", exp);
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
