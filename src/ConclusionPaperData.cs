/*
 * Holds the fields of one conclusion paper record and runs every read and write through the single
 * stored procedure Mst_Sp_ConclusionPaperData via the Connect helper. Callers first set the
 * properties a method reads, then call it; the method copies those properties into SqlParameter
 * objects, with an @Action string that picks the operation inside the procedure. Results come back
 * as a grid binding, a SqlDataReader, a DataSet, a scalar converted to int, or the int from
 * ExcuteProce. Every method catches any exception, passes it to PublishError and returns a default
 * of null, 0 or nothing, and calls Disconnect in finally whether the call worked or not.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Utility;
namespace Component
{
    /// <summary>
    /// Property values stay on the instance between calls, so a value set for one method is still
    /// sent by the next method that reads it unless it is reassigned.
    /// </summary>
    public class ConclusionPaperData
    {
        int _ConclusionPaperID;
        int _Isvideoupload;
        /// <summary>
        /// String fields start empty rather than null, so an unset text property reaches the
        /// procedure as an empty string, not as a missing parameter.
        /// </summary>
        string _ConclusionPaperTitle = string.Empty;

        /// <summary>
        /// Read only by SaveNewConclusionPaperDataByAPI, which sends it in place of the category ID
        /// used by the admin save.
        /// </summary>
        int _ConclusionPaperContentID;

        /// <summary>
        /// Sent by the admin save and update, and used as a filter by the front-end listing, the ID
        /// lookup by URL and SelectConPaperDataByConPaperID.
        /// </summary>
        int _ConclusionPaperCategoryID;
        string _smallImg = string.Empty;
        string _largeImg = string.Empty;
        string _VideoLink = string.Empty;
        string _smallDescription = string.Empty;
        string _descriptions = string.Empty;
        int _activeStatus;
        string _ConclusionPaperTitleURL = string.Empty;
        /// <summary>
        /// Set to the UTC time when the instance is built, so a caller that never assigns
        /// PostedDate saves that moment rather than a default date.
        /// </summary>
        DateTime _postedDate = DateTime.UtcNow;
        string _updatedBy = string.Empty;
        DateTime _updatedOn = DateTime.UtcNow;

        string _metaTitle = string.Empty;
        string _metaKeywords = string.Empty;
        string _metaDescriptions = string.Empty;
        string _MetaSchema = string.Empty;

        /// <summary>
        /// Sent with the front-end reads and the saves; an unset instance sends 0.
        /// </summary>
        int _DisplayForUserOrPublic;
        /// <summary>
        /// One Connect object per instance; every method calls its Disconnect in finally, so each
        /// call opens and closes its own round trip through this helper.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Receives every caught exception together with a text that names the failing method.
        /// </summary>
        ManageException ObjEx = new ManageException();

        #region
        public ConclusionPaperData()
        {

        }
        public int ConclusionPaperContentID
        {
            get { return _ConclusionPaperContentID; }
            set { _ConclusionPaperContentID = value; }
        }
        public string MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }
        public int ConclusionPaperID
        {
            get { return _ConclusionPaperID; }
            set { _ConclusionPaperID = value; }
        }
        public int Isvideoupload
        {
            get { return _Isvideoupload; }
            set { _Isvideoupload = value; }
        }
        public string ConclusionPaperTitle
        {
            get { return _ConclusionPaperTitle; }
            set { _ConclusionPaperTitle = value; }
        }
        public int ConclusionPaperCategoryID
        {
            get { return _ConclusionPaperCategoryID; }
            set { _ConclusionPaperCategoryID = value; }
        }

        public string SmallImg
        {
            get { return _smallImg; }
            set { _smallImg = value; }
        }
        public string VideoLink
        {
            get { return _VideoLink; }
            set { _VideoLink = value; }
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
        public string ConclusionPaperTitleURL
        {
            get { return _ConclusionPaperTitleURL; }
            set { _ConclusionPaperTitleURL = value; }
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
        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }

        #endregion
        /// <summary>
        /// Binds the grid through GdBind_SNO and returns nothing, so on failure the grid is simply
        /// left as it was and the error goes only to PublishError.
        /// </summary>
        public void SelectAllConclusionPaperByConclusionPaperCategoryIDorNot(GridView ConclusionPaperGrid)
        {
            // The array length must equal the number of entries filled below; adding a parameter
            // means raising this size as well, or the array ends up with a null slot or an index
            // error.
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllConclusionPaperByConclusionPaperCategoryIDorNot");
               
                // Only ConclusionPaperTitle and UpdatedBy travel with this action;
                // ConclusionPaperCategoryID is not sent despite the method name.
                param[1] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
               
             
                // The grid, the procedure name and the parameters all go to the helper, which runs
                // the procedure and fills the grid.
                ObjSql.GdBind_SNO(ConclusionPaperGrid, "Mst_Sp_ConclusionPaperData", param);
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
        /// Reads ConclusionPaperID, so set it first; an unset instance asks for ID 0.
        /// </summary>
        public SqlDataReader SelectConclusionPaperDataByConclusionPaperID()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectConclusionPaperDataByConclusionPaperID");
                param[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                // The reader comes straight from the helper; on any exception the method falls
                // through to return null, so callers should check for null before reading.
                return ObjSql.GetDatareaderProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure GetConclusionPaperData()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Sends 18 values covering everything but ConclusionPaperID, ConclusionPaperContentID and
        /// UpdatedOn, leaving the procedure to choose the new record's ID.
        /// </summary>
        public int SaveNewConclusionPaperData()
        {
            SqlParameter[] param = new SqlParameter[18];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveNewConclusionPaperData");
                param[1] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                param[2] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[3] = new SqlParameter("@ConclusionPaperTitleURL", ConclusionPaperTitleURL);

                param[4] = new SqlParameter("@SmallImg", SmallImg);
                param[5] = new SqlParameter("@SmallDescription", SmallDescription);
                param[6] = new SqlParameter("@Descriptions", Descriptions);
                param[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                // Unless the caller sets PostedDate, this is the UTC time the instance was
                // created, which can be earlier than the save.
                param[8] = new SqlParameter("@PostedDate", PostedDate);
                param[9] = new SqlParameter("@MetaTitle", MetaTitle);
                param[10] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[11] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[12] = new SqlParameter("@LargeImg", LargeImg);
                param[13] = new SqlParameter("@MetaSchema", MetaSchema);
                param[14] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[15] = new SqlParameter("@UpdatedBy", UpdatedBy);
                param[16] = new SqlParameter("@VideoLink", VideoLink);
                param[17] = new SqlParameter("@Isvideoupload", Isvideoupload);
                // The int from ExcuteProce is passed back as is; if an exception is caught the
                // method returns 0 instead.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SaveNewConclusionPaperData()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends 20 values: the save set plus ConclusionPaperID to pick the row and UpdatedOn;
        /// every property is sent, so any the caller left at its default goes to the procedure as
        /// that default.
        /// </summary>
        public int UpdateConclusionPaperDataByConclusionPaperID()
        {
            SqlParameter[] param = new SqlParameter[20];
            try
            {
                param[0] = new SqlParameter("@Action", "UpdateConclusionPaperDataByConclusionPaperID");
                param[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                param[2] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                param[3] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[4] = new SqlParameter("@ConclusionPaperTitleURL", ConclusionPaperTitleURL);

                param[5] = new SqlParameter("@SmallImg", SmallImg);
                param[6] = new SqlParameter("@SmallDescription", SmallDescription);
                param[7] = new SqlParameter("@Descriptions", Descriptions);
                param[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[9] = new SqlParameter("@PostedDate", PostedDate);
                // Spelled @Updatedby and @Updatedon here, while the admin save uses @UpdatedBy;
                // the same spelling appears in the API save.
                param[10] = new SqlParameter("@Updatedby", UpdatedBy);
                param[11] = new SqlParameter("@Updatedon", UpdatedOn);
                param[12] = new SqlParameter("@MetaTitle", MetaTitle);
                param[13] = new SqlParameter("@MetaKeywords", MetaKeywords);
                param[14] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[15] = new SqlParameter("@LargeImg", LargeImg);

                param[16] = new SqlParameter("@MetaSchema", MetaSchema);
                param[17] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[18] = new SqlParameter("@Isvideoupload", Isvideoupload);
                param[19] = new SqlParameter("@VideoLink", VideoLink);

                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure UpdateConclusionPaperDataByConclusionPaperID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Only ConclusionPaperID is read; with it unset, 0 is sent as the ID.
        /// </summary>
        public int DeleteConclusionPaperByConclusionPaperID()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "DeleteConclusionPaperByConclusionPaperID");
                param[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);

                // Returns the ExcuteProce result, or 0 once an exception has been caught and
                // published.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure DeleteConclusionPaperByConclusionPaperID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Reads only ConclusionPaperTitle and UpdatedBy; what the title value must hold for a bulk
        /// status change is decided by the procedure under this action.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
               
                param[1] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
               
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperData", param);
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
        /// ConclusionPaperID is not sent; the row set is chosen by ConclusionPaperTitle and
        /// ConclusionPaperCategoryID.
        /// </summary>
        public DataSet SelectConPaperDataByConPaperID()
        {
          
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectConPaperDataByConPaperID");
               
                param[1] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[2] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);

                // Returns the DataSet from the helper, or null after a caught exception, so
                // callers must check before reading Tables.
                return ObjSql.GetDsetProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectConPaperDataByConPaperID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        //API
        public int SaveNewConclusionPaperDataByAPI()
        {
            // Sends 14 values: the content ID instead of the category ID, and none of
            // MetaKeywords, MetaSchema, VideoLink or Isvideoupload, so those properties have no
            // effect on this path.
            SqlParameter[] param = new SqlParameter[14];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveNewConclusionPaperDataByAPI");
                param[1] = new SqlParameter("@ConclusionPaperContentID", ConclusionPaperContentID);
                param[2] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[3] = new SqlParameter("@ConclusionPaperTitleURL", ConclusionPaperTitleURL);

                param[4] = new SqlParameter("@SmallImg", SmallImg);
                param[5] = new SqlParameter("@LargeImg", LargeImg);
                param[6] = new SqlParameter("@SmallDescription", SmallDescription);
                param[7] = new SqlParameter("@Descriptions", Descriptions);
                param[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[9] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                // As with the admin save, an unset PostedDate is the instance's creation time in
                // UTC.
                param[10] = new SqlParameter("@PostedDate", PostedDate);
                param[11] = new SqlParameter("@Updatedby", UpdatedBy);
                param[12] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[13] = new SqlParameter("@MetaTitle", MetaTitle);
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SaveNewConclusionPaperDataByAPI()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        
        /// <summary>
        /// Filters by DisplayForUserOrPublic and ConclusionPaperCategoryID, with UpdatedBy also
        /// sent; with all unset, 0, 0 and an empty string go to the procedure.
        /// </summary>
        public DataSet SelectAllActiveConclusionPaperDataForFrontEndListing()
        {
         
            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllActiveConclusionPaperDataForFrontEndListing");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                param[3] = new SqlParameter("@UpdatedBy", UpdatedBy);

                // Null comes back only after a caught exception, so a null here means the call
                // failed, not that the list is empty.
                return ObjSql.GetDsetProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveConclusionPaperDataForFrontEndListing()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        public DataSet SelectAllActiveConclusionPaperDataByquery()
        {
     
            SqlParameter[] param = new SqlParameter[4];
            try
            {
                // The action text differs from the method name; the @Action string alone decides
                // what the procedure runs, so a change must match the procedure's action name, not
                // this method's.
                param[0] = new SqlParameter("@Action", "SelectConPaperDataByConPaperQueryID");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@ConclusionPaperTitle", ConclusionPaperTitle);
                param[3] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.GetDsetProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveConclusionPaperDataByquery()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// The parameter hides the ConclusionPaperTitleURL property, so the argument passed here is
        /// what is sent and the property is ignored.
        /// </summary>
        public int SelectConclusionPaperIDbyCategoryIDAndNameURL(string ConclusionPaperTitleURL)
        {
            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectConclusionPaperIDbyCategoryIDAndNameURL");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@ConclusionPaperCategoryID", ConclusionPaperCategoryID);
                param[3] = new SqlParameter("@ConclusionPaperTitleURL", ConclusionPaperTitleURL);

                // Convert.ToInt32 turns a null scalar into 0, and a DBNull scalar throws, which
                // the catch turns into a 0 return as well; so a missing match, for example an
                // unknown URL, gives 0 either way.
                return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_ConclusionPaperData", param));
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectConclusionPaperIDbyCategoryIDAndNameURL()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Reads ConclusionPaperID and DisplayForUserOrPublic, so both must be set first; on a
        /// caught exception the method returns null like the admin reader.
        /// </summary>
        public SqlDataReader SelectConclusionPaperDataForFrontEndByConclusionPaperID()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectConclusionPaperDataForFrontEndByConclusionPaperID");
                param[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                param[2] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                return ObjSql.GetDatareaderProc("Mst_Sp_ConclusionPaperData", param);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectConclusionPaperDataForFrontEndByConclusionPaperID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
    }
}
