/*
 * Holds one best-selling-report category, with its name, URL text, display order, status and four
 * meta-tag strings, and sends every operation through the stored procedure
 * Mst_Sp_BestSellingReportCategory with an @Action value naming the operation. A caller sets the
 * properties and then calls a method. Each method copies the properties it needs into a fresh
 * SqlParameter array at call time. All methods share one Connect instance, disconnect in finally,
 * publish caught exceptions through ManageException and return null or 0 instead of throwing. The
 * methods differ only in the action name and in which properties they send. For example, only the
 * update-by-ID method sends UpdatedOn, and the max-display-order and dropdown methods send no
 * properties at all.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Utility;


namespace Component
{
    public class BestSellingReportCategory
    {
        #region<Create Object>


        /// <summary>
        /// Key for the select, update, display-order and delete methods. It is not sent by the
        /// insert, the bulk status update or the listing.
        /// </summary>
        int _BestSellingReportCategoryID;
        string _BestSellingReportCategoryName = string.Empty;
        string _BestSellingReportCategoryNameURL = string.Empty;
        int _displayOrder;
        int _activeStatus;
        string _updatedBy = string.Empty;
        /// <summary>
        /// Defaults to the UTC time of construction. UpdateBestSellingReportCategoryByID is the
        /// only method that sends it, so set it before that call if a different timestamp is
        /// wanted.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
        /// <summary>
        /// The four meta fields start as empty strings, so an insert or update sends empty text
        /// rather than null when they are not set.
        /// </summary>
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;
        /// <summary>
        /// Shared by every method. Each call ends with Disconnect in finally.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Every caught exception goes here, and none is rethrown.
        /// </summary>
        ManageException ObjEx = new ManageException();

        #endregion
        #region<Global Properties>
        public int BestSellingReportCategoryID
        {
            set { _BestSellingReportCategoryID = value; }
            get { return _BestSellingReportCategoryID; }
        }
        public string BestSellingReportCategoryName
        {
            set { _BestSellingReportCategoryName = value; }
            get { return _BestSellingReportCategoryName; }
        }

        public string BestSellingReportCategoryNameURL
        {
            set { _BestSellingReportCategoryNameURL = value; }
            get { return _BestSellingReportCategoryNameURL; }
        }
        public int DisplayOrder
        {
            set { _displayOrder = value; }
            get { return _displayOrder; }
        }

        public int ActiveStatus
        {
            set { _activeStatus = value; }
            get { return _activeStatus; }
        }

        public string UpdatedBy
        {
            set { _updatedBy = value; }
            get { return _updatedBy; }
        }
        public DateTime UpdatedOn
        {
            set { _updatedOn = value; }
            get { return _updatedOn; }
        }
        #endregion
        #region Meta Tags
        public String MetaTitle
        {
            get { return _metaTitle; }
            set { _metaTitle = value; }
        }
        public String MetaKeywords
        {
            get { return _metaKeywords; }
            set { _metaKeywords = value; }
        }
        public String MetaDescriptions
        {
            get { return _metaDescriptions; }
            set { _metaDescriptions = value; }
        }

        public String MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }

        #endregion

        /// <summary>
        /// Binds the grid from the listing action and also passes the current name and UpdatedBy
        /// values. The procedure decides how those two values affect the rows, so clear or set them
        /// before calling. The method returns nothing, so a failure shows only in the published
        /// error.
        /// </summary>
        public void SelectAllBestSellingReportCategory(GridView BestSellingReportCategoryGrid)
        {
            SqlParameter[] paramArray = new SqlParameter[3];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectAllBestSellingReportCategory");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryName", BestSellingReportCategoryName);
                paramArray[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(BestSellingReportCategoryGrid, "Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Sends only the action. It hands DdBing the literal column names
        /// "BestSellingReportCategoryName" and "BestSellingReportCategoryID" together with the list
        /// to fill.
        /// </summary>
        public void SelectAllBestSellingReportCategoryForDD(DropDownList DdBestSellingReportCategory, string BestSellingReportCategoryName, string BestSellingReportCategoryID)
        {
            SqlParameter[] paramArray = new SqlParameter[1];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectAllBestSellingReportCategoryForDD");
                ObjSql.DdBing(DdBestSellingReportCategory, "Mst_Sp_BestSellingReportCategory", "BestSellingReportCategoryName", "BestSellingReportCategoryID", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdBestSellingReportCategory()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Looks up the row by the current BestSellingReportCategoryID. Returns the reader, or null
        /// when an exception was caught, so callers must test for null.
        /// </summary>
        public SqlDataReader SelectBestSellingReportCategoryByID()
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectBestSellingReportCategoryByID");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryID", BestSellingReportCategoryID);
                return ObjSql.GetDatareaderProc("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetBestSellingReportCategoryData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the catch block runs.
            return null;
        }

        /// <summary>
        /// Insert with ten parameters: the action, then name, order, status, URL, the four meta
        /// fields and UpdatedBy. The ID and UpdatedOn are not sent.
        /// </summary>
        public int SaveNewBestSellingReportCategory()
        {
            SqlParameter[] paramArray = new SqlParameter[10];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SaveNewBestSellingReportCategory");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryName", BestSellingReportCategoryName);
                paramArray[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                paramArray[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                paramArray[4] = new SqlParameter("@BestSellingReportCategoryNameURL", BestSellingReportCategoryNameURL);
                paramArray[5] = new SqlParameter("@MetaTitle", MetaTitle);
                paramArray[6] = new SqlParameter("@MetaKeywords", MetaKeywords);
                paramArray[7] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                paramArray[8] = new SqlParameter("@MetaSchema", MetaSchema);
                paramArray[9] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveBestSellingReportCategory()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // 0 here means ExcuteProce threw and the exception was published.
            return 0;
        }
        public int UpdateBestSellingReportCategoryByID()
        {
            SqlParameter[] paramArray = new SqlParameter[12];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "UpdateBestSellingReportCategoryByID");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryID", BestSellingReportCategoryID);
                paramArray[2] = new SqlParameter("@BestSellingReportCategoryName", BestSellingReportCategoryName);
                paramArray[3] = new SqlParameter("@BestSellingReportCategoryNameURL", BestSellingReportCategoryNameURL);
                paramArray[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                paramArray[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                paramArray[6] = new SqlParameter("@Updatedby", UpdatedBy);
                paramArray[7] = new SqlParameter("@Updatedon", UpdatedOn);
                paramArray[8] = new SqlParameter("@MetaTitle", MetaTitle);
                paramArray[9] = new SqlParameter("@MetaKeywords", MetaKeywords);
                paramArray[10] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                paramArray[11] = new SqlParameter("@MetaSchema", MetaSchema);
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateBestSellingReportCategoryByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only when the update call threw.
            return 0;
        }

        /// <summary>
        /// Sends just the ID and DisplayOrder. For example, ID = 3 with DisplayOrder = 1 sends
        /// those two values and nothing else.
        /// </summary>
        public int UpdateBestSellingReportCategoryDisplayOrder()
        {
            SqlParameter[] paramArray = new SqlParameter[3];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "UpdateBestSellingReportCategoryDisplayOrder");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryID", BestSellingReportCategoryID);
                paramArray[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Deletes by the current ID. With the ID left at its default of 0, the procedure receives
        /// 0 as the key.
        /// </summary>
        public int DeletBestSellingReportCategoryByID()
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "DeletBestSellingReportCategoryByID");
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryID", BestSellingReportCategoryID);
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletBestSellingReportCategoryByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        /// <summary>
        /// Sends no ID, only the name and UpdatedBy with the action. Which rows change, and to what
        /// status, is decided inside the procedure. ActiveStatus is not sent, so setting it here
        /// has no effect.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] paramArray = new SqlParameter[3];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");                
                paramArray[1] = new SqlParameter("@BestSellingReportCategoryName", BestSellingReportCategoryName);
                paramArray[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Reads no property, so a new instance can call it directly. It returns whatever
        /// ExcuteProce yields for this action, and 0 when an exception was caught, so a real 0 from
        /// the procedure and a failure return the same value.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] paramArray = new SqlParameter[1];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");                
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportCategory", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
    }
}
