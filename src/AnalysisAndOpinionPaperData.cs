/*
 * Holds one analysis-and-opinion paper's fields as settable properties and runs its database
 * operations through stored procedures. A caller sets the properties a method reads, then calls
 * it. The method copies those values into a SqlParameter array whose first entry, @Action, names
 * the operation, and passes the array to the shared Connect instance. Most methods target
 * Mst_Sp_AnalysisAndOpinionPaperData, and two target conclusion-paper procedures. Results come
 * back as a bound GridView, a SqlDataReader, a DataSet or an int. Exceptions go to
 * ManageException.PublishError, methods with a result then return 0 or null, and Disconnect runs
 * in every finally block.
 */
using System;
using System.Web.UI.WebControls;
using Utility;
using System.Data;
using System.Data.SqlClient;

namespace Component
{
    /// <summary>
    /// One instance is both the record and its data access object. Property values persist between
    /// calls, so a value set for one method is sent again by any later method on the same instance
    /// that reads that property.
    /// </summary>
    public class AnalysisAndOpinionPaperData
    {
        private int _AnalysisAndOpinionPaperID;
        private int _AnalysisAndOpinionPaperCategoryID;
        private int _activeStatus;
        private int _DisplayOnHome;
        private int _DisplayForUserOrPublic;
        private int _AnalysisAndOpinionPaperContentID;

        /// <summary>
        /// Shared by every method in the class, each of which calls Disconnect on it in its finally
        /// block after the procedure call returns or throws.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();


        /// <summary>
        /// String fields start as empty strings rather than null, so a method run before a property
        /// is assigned sends an empty string for it.
        /// </summary>
        private string _AnalysisAndOpinionPaperTitle = string.Empty;
        private string _smallImg = string.Empty;
        private string _largeImg = string.Empty;
        private string _smallDescription = string.Empty;
        private string _descriptions = string.Empty;
        private string _AnalysisAndOpinionPaperTitleURL = string.Empty;
        /// <summary>
        /// Both timestamps default to the UTC time at which this object was constructed, not the
        /// time of a later save or update, unless a caller assigns them.
        /// </summary>
        private DateTime _postedDate = DateTime.UtcNow;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;

        public AnalysisAndOpinionPaperData()
        {

        }

        public string MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }

        public int AnalysisAndOpinionPaperID
        {
            get { return _AnalysisAndOpinionPaperID; }
            set { _AnalysisAndOpinionPaperID = value; }
        }

        public string AnalysisAndOpinionPaperTitle
        {
            get { return _AnalysisAndOpinionPaperTitle; }
            set { _AnalysisAndOpinionPaperTitle = value; }
        }

        public int AnalysisAndOpinionPaperCategoryID
        {
            get { return _AnalysisAndOpinionPaperCategoryID; }
            set { _AnalysisAndOpinionPaperCategoryID = value; }
        }

        public string SmallImg
        {
            get { return _smallImg; }
            set { _smallImg = value; }
        }

        public string LargeImg
        {
            get { return _largeImg; }
            set { _largeImg = value; }
        }

        public string SmallDescription
        {
            get { return _smallDescription; }
            set { _smallDescription = value; }
        }

        public string Descriptions
        {
            get { return _descriptions; }
            set { _descriptions = value; }
        }

        public int ActiveStatus
        {
            get { return _activeStatus; }
            set { _activeStatus = value; }
        }

        public string AnalysisAndOpinionPaperTitleURL
        {
            get { return _AnalysisAndOpinionPaperTitleURL; }
            set { _AnalysisAndOpinionPaperTitleURL = value; }
        }

        public DateTime PostedDate
        {
            get { return _postedDate; }
            set { _postedDate = value; }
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

        public int DisplayOnHome
        {
            get { return _DisplayOnHome; }
            set { _DisplayOnHome = value; }
        }

        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }

        public int AnalysisAndOpinionPaperContentID
        {
            get { return _AnalysisAndOpinionPaperContentID; }
            set { _AnalysisAndOpinionPaperContentID = value; }
        }

        /// <summary>
        /// Fills the given grid instead of returning data. Only the title and UpdatedBy properties
        /// are sent, so set them before calling. Any exception is published and swallowed, so the
        /// caller gets no signal that binding failed.
        /// </summary>
        public void SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot(GridView AnalysisAndOpinionPaperGrid)
        {
            // The array length must equal the number of slots filled. Assigning past the end
            // throws IndexOutOfRangeException inside the try; it is caught and published, and the
            // procedure is never called.
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                // @Action always occupies slot 0 and selects the operation. The methods sharing
                // this procedure differ only in this string and the parameters after it.
                param[0] = new SqlParameter("@Action", "SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(AnalysisAndOpinionPaperGrid, "Mst_Sp_AnalysisAndOpinionPaperData", param);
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
        /// Reads only AnalysisAndOpinionPaperID, so set it first. If anything throws, the catch
        /// publishes the error and execution falls through to return null, so callers must check
        /// for null before reading.
        /// </summary>
        public SqlDataReader SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.GetDatareaderProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetAnalysisAndOpinionPaperData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;

        }

        /// <summary>
        /// Inserts a paper from the current property values. Unlike the update, it sends neither
        /// AnalysisAndOpinionPaperID nor UpdatedOn. It returns whatever ExcuteProce returns, or 0
        /// after a published exception.
        /// </summary>
        public int SaveNewAnalysisAndOpinionPaperData()
        {
            // Seventeen slots, indices 0 to 16. Adding an eighteenth parameter at index 17 without
            // raising this to 18 throws IndexOutOfRangeException, so the insert is skipped and 0
            // is returned.
            SqlParameter[] param = new SqlParameter[17];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveNewAnalysisAndOpinionPaperData");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                param[3] = new SqlParameter("@AnalysisAndOpinionPaperTitleURL", AnalysisAndOpinionPaperTitleURL);
                param[4] = new SqlParameter("@SmallImg", SmallImg);
                param[5] = new SqlParameter("@SmallDescription", SmallDescription);
                param[6] = new SqlParameter("@Descriptions", Descriptions);
                // Integer properties are passed as variables, which selects the (name, object
                // value) constructor. A literal 0 written here would bind to the (name, SqlDbType)
                // overload and set a type, not a value.
                param[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[8] = new SqlParameter("@PostedDate", PostedDate);
                param[9] = new SqlParameter("@MetaTitle", MetaTitle);
                param[10] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[11] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[12] = new SqlParameter("@LargeImg", LargeImg);
                param[13] = new SqlParameter("@MetaSchema", MetaSchema);
                param[14] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                param[15] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[16] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewAnalysisAndOpinionPaperData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;

        }

        /// <summary>
        /// Sends the key plus the full field set as the properties now stand. Unset properties go
        /// out as empty strings, zeros or construction-time timestamps, so load the existing record
        /// into the properties before changing any of them.
        /// </summary>
        public int UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()
        {
            // Nineteen slots, indices 0 to 18: @Action, the key and seventeen values.
            SqlParameter[] param = new SqlParameter[19];
            try
            {
                param[0] = new SqlParameter("@Action", "UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[3] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                param[4] = new SqlParameter("@AnalysisAndOpinionPaperTitleURL", AnalysisAndOpinionPaperTitleURL);
                param[5] = new SqlParameter("@SmallImg", SmallImg);
                param[6] = new SqlParameter("@SmallDescription", SmallDescription);
                param[7] = new SqlParameter("@Descriptions", Descriptions);
                param[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[9] = new SqlParameter("@PostedDate", PostedDate);
                param[10] = new SqlParameter("@Updatedby", UpdatedBy);
                param[11] = new SqlParameter("@Updatedon", UpdatedOn);
                param[12] = new SqlParameter("@MetaTitle", MetaTitle);
                param[13] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[14] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[15] = new SqlParameter("@LargeImg", LargeImg);
                param[16] = new SqlParameter("@MetaSchema", MetaSchema);
                param[17] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                param[18] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
              

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;

        }

        /// <summary>
        /// Deletes by AnalysisAndOpinionPaperID alone. If the property was never set, the procedure
        /// is still called, with key 0.
        /// </summary>
        public int DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID()
        {

            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Only the title and UpdatedBy are sent, with no paper ID or status value, so which rows
        /// change and to what status is decided inside the procedure.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperData", param);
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
        /// Insert path for data arriving by API. It sends AnalysisAndOpinionPaperContentID instead
        /// of a category ID, and it omits the MetaKeywords, MetaSchema and DisplayOnHome values
        /// that SaveNewAnalysisAndOpinionPaperData sends.
        /// </summary>
        public int SaveNewAnalysisAndOpinionPaperDataByAPI()
        {
            // Fourteen slots, indices 0 to 13, matching @Action and the thirteen values below.
            SqlParameter[] param = new SqlParameter[14];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveNewAnalysisAndOpinionPaperDataByAPI");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperContentID", AnalysisAndOpinionPaperContentID);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                param[3] = new SqlParameter("@AnalysisAndOpinionPaperTitleURL", AnalysisAndOpinionPaperTitleURL);
                param[4] = new SqlParameter("@SmallImg", SmallImg);
                param[5] = new SqlParameter("@LargeImg", LargeImg);
                param[6] = new SqlParameter("@SmallDescription", SmallDescription);
                param[7] = new SqlParameter("@Descriptions", Descriptions);
                param[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[9] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[10] = new SqlParameter("@PostedDate", PostedDate);
                param[11] = new SqlParameter("@Updatedby", UpdatedBy);
                param[12] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[13] = new SqlParameter("@MetaTitle", MetaTitle);

                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewAnalysisAndOpinionPaperDataByAPI()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;

        }

        /// <summary>
        /// Search lookup filtered by the visibility flag, UpdatedBy and the title text. It returns
        /// a DataSet, or null after a published exception.
        /// </summary>
        public DataSet AutoSearchTextResultForData()
        {

            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "AutoSearchTextResultForData");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                param[3] = new SqlParameter("@AnalysisAndOpinionPaperTitle", AnalysisAndOpinionPaperTitle);
                return ObjSql.GetDsetProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure AutoSearchTextResultForData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

        /// <summary>
        /// Listing scoped by DisplayForUserOrPublic and AnalysisAndOpinionPaperCategoryID. Both
        /// default to 0 and are sent as-is when not set, so assign both before calling.
        /// </summary>
        public DataSet SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()
        {

            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[3] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

        /// <summary>
        /// Takes the listing's inputs minus the category, so no category filter is sent. No row
        /// count is passed from here either; any limit is applied inside the procedure.
        /// </summary>
        public DataSet SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()
        {

            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

        /// <summary>
        /// Reads no instance state: only the argument is sent, and it goes to
        /// Mst_Sp_ConclusionPaperCategory rather than this class's own procedure.
        /// </summary>
        public int SelectanalysisPaperCategoryIDbyCategoryNameURL(string ConclusionPaperCategoryNameURL)
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL");
                param[1] = new SqlParameter("@ConclusionPaperCategoryNameURL", ConclusionPaperCategoryNameURL);
                // Any scalar that Convert.ToInt32 cannot convert throws. The catch publishes the
                // error, and execution falls through to return 0, so callers see the same 0 for a
                // conversion failure and for any other exception.
                return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_ConclusionPaperCategory", param));
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectConclusionPaperCategoryIDbyCategoryNameURL()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;

        }

        /// <summary>
        /// Resolves a paper ID from a title URL within the category held in
        /// AnalysisAndOpinionPaperCategoryID, filtered by DisplayForUserOrPublic. It returns 0
        /// after any exception.
        /// </summary>
        public int SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(string AnalysisAndOpinionPaperTitleURL)
        {
            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                // The method parameter shadows the property of the same name, so this sends the
                // argument, not the AnalysisAndOpinionPaperTitleURL property. The category ID and
                // the visibility flag do come from properties.
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperTitleURL", AnalysisAndOpinionPaperTitleURL);
                param[3] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_AnalysisAndOpinionPaperData", param));
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;

        }

        /// <summary>
        /// Sends this object's category and paper IDs under the conclusion-paper parameter names to
        /// Mst_Sp_ConclusionPaperData, so the lookup runs against that procedure rather than this
        /// class's own.
        /// </summary>
        public SqlDataReader SelectConPaperDataByConPaperID()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectConPaperDataByConPaperIDView");
                param[1] = new SqlParameter("@ConclusionPaperCategoryID", AnalysisAndOpinionPaperCategoryID);
                param[2] = new SqlParameter("@ConclusionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.GetDatareaderProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectConPaperDataByConPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

        /// <summary>
        /// Detail read for the front end. It sends DisplayForUserOrPublic alongside
        /// AnalysisAndOpinionPaperID, so set both before calling; it returns null after any
        /// exception.
        /// </summary>
        public SqlDataReader SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                param[2] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                return ObjSql.GetDatareaderProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

        /// <summary>
        /// Only UpdatedBy is sent. It returns a DataSet, or null after a published exception.
        /// </summary>
        public DataSet SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard");
                param[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_AnalysisAndOpinionPaperData", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;

        }

    }
}
