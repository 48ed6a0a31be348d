/*
 * Wraps one stored procedure, Mst_Sp_AnalysisAndOpinionPaperCategory, for admin pages. Every
 * method fills an SqlParameter array whose @Action value picks the branch to run. It then hands
 * the array to the shared Utility.Connect object to bind a GridView or DropDownList, or to return
 * a reader, an int or a scalar. Callers set the public properties first, and each method reads the
 * ones it needs at call time, so one instance carries a category's state across calls. Errors go
 * to ManageException.PublishError, and every method calls Disconnect in a finally block.
 */
using System;
using System.Data.SqlClient;

namespace Component
{
    public class AnalysisAndOpinionPaperCategory
    {
        private int _AnalysisAndOpinionPaperCategoryID;

        private int _displayOrder;

        private int _activeStatus;

        //Create Object of Connect Class for making connection with database
        Utility.Connect ObjSql = new Utility.Connect();

        //Create Object of CommanFunction Class for using Comman function
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();

        //Create Object of ManageException Class for showing error message
        Utility.ManageException ObjEx = new Utility.ManageException();

        //Create Class properties and assigning value to private variable
        private string _AnalysisAndOpinionPaperCategoryName = string.Empty;

        /// <summary>
        /// Sent as its own parameter on save and update. The lookup by URL name further down takes
        /// its value as an argument instead of reading this field.
        /// </summary>
        private string _AnalysisAndOpinionPaperCategoryNameURL = string.Empty;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;

        //***************SEO Propertitis****************
        private string _metaTitle = string.Empty;

        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        /// <summary>
        /// The four SEO strings start empty rather than null, so save and update send a string for
        /// each unless the caller assigns null.
        /// </summary>
        private string _MetaSchema = string.Empty;

        public AnalysisAndOpinionPaperCategory() { }
        #region public member variables

        public int AnalysisAndOpinionPaperCategoryID
        {
            set { _AnalysisAndOpinionPaperCategoryID = value; }
            get { return _AnalysisAndOpinionPaperCategoryID; }
        }

        public string AnalysisAndOpinionPaperCategoryName
        {
            set { _AnalysisAndOpinionPaperCategoryName = value; }
            get { return _AnalysisAndOpinionPaperCategoryName; }
        }

        public string AnalysisAndOpinionPaperCategoryNameURL
        {
            set { _AnalysisAndOpinionPaperCategoryNameURL = value; }
            get { return _AnalysisAndOpinionPaperCategoryNameURL; }
        }

        /// <summary>
        /// Sent on save, full update and the display-order update; no check is made here for
        /// negative or repeated values.
        /// </summary>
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

        public string MetaTitle
        {
            set { _metaTitle = value; }
            get { return _metaTitle; }
        }

        public string MetaKeywords
        {
            set { _metaKeywords = value; }
            get { return _metaKeywords; }
        }

        public string MetaDescriptions
        {
            set { _metaDescriptions = value; }
            get { return _metaDescriptions; }
        }

        public string MetaSchema
        {
            set { _MetaSchema = value; }
            get { return _MetaSchema; }
        }

        #endregion public member variables

        #region public function defination

        /// <summary>
        /// Binds every category to the given grid. The name and UpdatedBy properties are sent too,
        /// so whatever they hold at call time reaches the procedure, empty strings on a fresh
        /// instance.
        /// </summary>
        public void SelectAllAnalysisAndOpinionPaperCategory(System.Web.UI.WebControls.GridView AnalysisAndOpinionPaperCategoryGrid)
        {
            SqlParameter[] param = new SqlParameter[3];

            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllAnalysisAndOpinionPaperCategory");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryName", AnalysisAndOpinionPaperCategoryName);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                // GdBind_SNO receives the grid, procedure name and parameters and does the
                // binding. This method returns nothing, so a failure shows only through
                // PublishError.
                ObjSql.GdBind_SNO(AnalysisAndOpinionPaperCategoryGrid, "Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", ex);
            }
            finally
            {
                // Runs whether binding succeeded or threw, so the shared connection object is
                // disconnected after every call.
                ObjSql.Disconnect();
            }
        }

        //-----Function to show Data in Dropdownlist
        public void SelectAllAnalysisAndOpinionPaperCategoryForDD(System.Web.UI.WebControls.DropDownList DdAnalysisAndOpinionPaperCategory, string AnalysisAndOpinionPaperCategoryName, string AnalysisAndOpinionPaperCategoryID)
        {
            SqlParameter[] param = new SqlParameter[1];

            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllAnalysisAndOpinionPaperCategoryForDD");
                // Only @Action is sent. The drop-down's text and value columns are the fixed names
                // AnalysisAndOpinionPaperCategoryName and AnalysisAndOpinionPaperCategoryID.
                ObjSql.DdBing(DdAnalysisAndOpinionPaperCategory, "Mst_Sp_AnalysisAndOpinionPaperCategory", "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdAnalysisAndOpinionPaperCategory()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Returns a reader for the row whose key is in the AnalysisAndOpinionPaperCategoryID
        /// property, so that property must be set first.
        /// </summary>
        public SqlDataReader SelectAnalysisAndOpinionPaperCategoryByID()
        {
            SqlParameter[] param = new SqlParameter[2];

            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperCategoryByID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);

                return ObjSql.GetDatareaderProc("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetAnalysisAndOpinionPaperCategoryData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only when the call inside try threw. After the error is published and
            // Disconnect runs, the caller gets no reader.
            return null;
        }

        /// <summary>
        /// Inserts a category from the current properties. The ID and UpdatedOn are not sent, so
        /// their values on this instance have no effect here; the int comes from ExcuteProce.
        /// </summary>
        public int SaveNewAnalysisAndOpinionPaperCategory()
        {
            SqlParameter[] param = new SqlParameter[10];

            try
            {
                param[0] = new SqlParameter("@Action", "SaveNewAnalysisAndOpinionPaperCategory");

                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryName", AnalysisAndOpinionPaperCategoryName);
                param[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                param[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[4] = new SqlParameter("@AnalysisAndOpinionPaperCategoryNameURL", AnalysisAndOpinionPaperCategoryNameURL);
                param[5] = new SqlParameter("@MetaTitle", MetaTitle);
                param[6] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[7] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[8] = new SqlParameter("@MetaSchema", MetaSchema);
                param[9] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveAnalysisAndOpinionPaperCategory()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Same path as in SelectAnalysisAndOpinionPaperCategoryByID: reached only after a
            // failure, it returns 0.
            return 0;
        }

        /// <summary>
        /// Overwrites the row keyed by AnalysisAndOpinionPaperCategoryID with every property,
        /// UpdatedOn included. A caller changing one field must set the rest as well, or their
        /// current values go out: empty strings and 0 on a fresh instance.
        /// </summary>
        public int UpdateAnalysisAndOpinionPaperCategoryByID()
        {
            SqlParameter[] param = new SqlParameter[12];

            try
            {
                param[0] = new SqlParameter("@Action", "UpdateAnalysisAndOpinionPaperCategoryByID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperCategoryName", AnalysisAndOpinionPaperCategoryName);
                param[3] = new SqlParameter("@AnalysisAndOpinionPaperCategoryNameURL", AnalysisAndOpinionPaperCategoryNameURL);
                param[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                param[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[6] = new SqlParameter("@Updatedby", UpdatedBy);
                param[7] = new SqlParameter("@Updatedon", UpdatedOn);
                param[8] = new SqlParameter("@MetaTitle", MetaTitle);
                param[9] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[10] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[11] = new SqlParameter("@MetaSchema", MetaSchema);
                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateAnalysisAndOpinionPaperCategoryByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the try failed and the error was published.
            return 0;
        }

        public int UpdateAnalysisAndOpinionPaperCategoryDisplayOrder()
        {
            SqlParameter[] param = new SqlParameter[3];

            try
            {
                param[0] = new SqlParameter("@Action", "UpdateAnalysisAndOpinionPaperCategoryDisplayOrder");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[2] = new SqlParameter("@DisplayOrder", DisplayOrder);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the try failed and the error was published.
            return 0;
        }

        public int DeletAnalysisAndOpinionPaperCategoryByID()
        {
            SqlParameter[] param = new SqlParameter[2];

            try
            {
                param[0] = new SqlParameter("@Action", "DeletAnalysisAndOpinionPaperCategoryByID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletAnalysisAndOpinionPaperCategoryByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the try failed and the error was published.
            return 0;
        }

        //*******************DisplayOrder************************************************
        public int SelectMaxDisplayOrder()
        {
            // Only the action is sent. The result goes through ExcuteProce like the write methods,
            // so it is that helper's int return value.
            SqlParameter[] param = new SqlParameter[1];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the try failed and the error was published.
            return 0;
        }

        #region "Enable Disable Page"

        /// <summary>
        /// Sends the AnalysisAndOpinionPaperCategoryName and UpdatedBy properties with the
        /// bulk-status action; ActiveStatus and the ID are not sent.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] param = new SqlParameter[3];

            try
            {
                param[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryName", AnalysisAndOpinionPaperCategoryName);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperCategory", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the try failed and the error was published.
            return 0;
        }

        #endregion "Enable Disable Page"

        /// <summary>
        /// Works like SelectAllAnalysisAndOpinionPaperCategoryForDD with the same fixed text and
        /// value columns. It also sends the ActiveStatus and UpdatedBy properties, so set
        /// ActiveStatus before binding.
        /// </summary>
        public void SelectAllActiveAnalysisAndOpinionPaperCategoryForDD(System.Web.UI.WebControls.DropDownList DdAnalysisAndOpinionPaperCategory, string AnalysisAndOpinionPaperCategoryName, string AnalysisAndOpinionPaperCategoryID)
        {
            SqlParameter[] param = new SqlParameter[3];

            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllActiveAnalysisAndOpinionPaperCategoryForDD");
                param[1] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.DdBing(DdAnalysisAndOpinionPaperCategory, "Mst_Sp_AnalysisAndOpinionPaperCategory", "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveAnalysisAndOpinionPaperCategoryForDD()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Inside this method the name refers to the argument, which hides the property of the same
        /// name, so the argument is what gets sent.
        /// </summary>
        public int SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL(string AnalysisAndOpinionPaperCategoryNameURL)
        {
            SqlParameter[] param = new SqlParameter[2];

            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryNameURL", AnalysisAndOpinionPaperCategoryNameURL);

                // Convert.ToInt32 maps a null scalar to 0. A DBNull or non-numeric result throws,
                // the catch publishes it, and the method returns 0; a scalar of 12 returns 12.
                return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_AnalysisAndOpinionPaperCategory", param));
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the catch; as in the other methods, nothing is called again
            // here.
            return 0;
        }

        #endregion public function defination
    }
}
