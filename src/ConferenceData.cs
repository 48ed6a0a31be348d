/*
 * Holds one conference entry's fields and runs every read and write for conference entries through
 * the Mst_Sp_ConferenceData stored procedure. A caller first sets the properties that a call
 * needs, such as ConferenceID for a load or delete, or the full set of fields for a save or
 * update. It then calls one method, which packs those properties into a SqlParameter array whose
 * @Action entry names the operation and hands the array to the shared Connect helper. Grid
 * listings bind straight into a GridView, a single load comes back as a SqlDataReader, the
 * front-end listing as a DataSet and writes as an int. Every method reports errors through
 * ManageException and calls Disconnect in a finally block.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using Utility;
using System.Web.UI.WebControls;

namespace Component
{
    /// <summary>
    /// Properties are plain fields with no checks, so whatever a page assigns is sent as it is. An
    /// unset int goes to the procedure as 0 and an unset string as an empty string.
    /// </summary>
    public class ConferenceData
    {
        #region Declarations

        private int _ConferenceID;
        private int _ConferenceCategoryID;
        private int _ConferencePrice;
        private int _ConferencePriceForMember;
        private int _activeStatus;
        private int _DisplayForUserOrPublic;

        /// <summary>
        /// One Connect per instance, shared by every method, and each method calls its Disconnect
        /// in its finally block after the procedure call.
        /// </summary>
        private Connect ObjSql = new Connect();
        private CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Receives every exception the methods catch, together with a message naming the
        /// operation.
        /// </summary>
        private ManageException ObjEx = new ManageException();

        /// <summary>
        /// Strings start empty rather than null, so a property the caller never sets still goes
        /// into its SqlParameter as an empty string.
        /// </summary>
        private string _ConferenceTitle = string.Empty;
        private string _smallImg = string.Empty;
        private string _largeImg = string.Empty;
        private string _ConferenceTableOfContents = string.Empty;
        private string _ConferenceBrochure = string.Empty;
        private string _ThirdPartyLink = string.Empty;
        private string _smallDescription = string.Empty;
        private string _descriptions = string.Empty;
        private string _ConferenceTitleURL = string.Empty;
        /// <summary>
        /// Both dates are taken once, in UTC, when the object is built. A save or update sends that
        /// construction time unless the caller assigns a new value, so an instance kept for a while
        /// sends an older timestamp.
        /// </summary>
        private DateTime _postedDate = DateTime.UtcNow;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;
        #endregion

        #region Property

        public string ThirdPartyLink
        {
            get
            {
                return _ThirdPartyLink;
            }
            set
            {
                _ThirdPartyLink = value;
            }
        }
        public int ConferenceID
        {
            get { return _ConferenceID; }
            set { _ConferenceID = value; }
        }
        public string ConferenceTitle
        {
            get { return _ConferenceTitle; }
            set { _ConferenceTitle = value; }
        }
        public int ConferenceCategoryID
        {
            get { return _ConferenceCategoryID; }
            set { _ConferenceCategoryID = value; }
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
        public string ConferenceTableOfContents
        {
            get { return _ConferenceTableOfContents; }
            set { _ConferenceTableOfContents = value; }
        }
        public string ConferenceBrochure
        {
            get { return _ConferenceBrochure; }
            set { _ConferenceBrochure = value; }
        }
        public string Descriptions
        {
            get { return _descriptions; }
            set { _descriptions = value; }
        }
        public int ConferencePrice
        {
            get { return _ConferencePrice; }
            set { _ConferencePrice = value; }
        }
        public int ConferencePriceForMember
        {
            get { return _ConferencePriceForMember; }
            set { _ConferencePriceForMember = value; }
        }
        public int ActiveStatus
        {
            get { return _activeStatus; }
            set { _activeStatus = value; }
        }
        public string ConferenceTitleURL
        {
            get { return _ConferenceTitleURL; }
            set { _ConferenceTitleURL = value; }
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


        public int DisplayForUserOrPublic
        {
            get
            {
                return _DisplayForUserOrPublic;
            }
            set
            {
                _DisplayForUserOrPublic = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Fills the given grid through GdBind_SNO. No category ID is sent: only ConferenceTitle
        /// and UpdatedBy go with the action, so set those before calling, or they go as empty
        /// strings.
        /// </summary>
        public void SelectAllConferenceByConferenceCategoryIDorNot(GridView ConferenceGrid)
        {
            // Three slots, indices 0 to 2; the array size must match the number of parameters
            // filled below.
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                // @Action is the only thing that tells this call apart from the other calls to
                // Mst_Sp_ConferenceData, so its text must stay exactly as the procedure expects.
                Params[0] = new SqlParameter("@Action", "SelectAllConferenceByConferenceCategoryIDorNot");
                Params[1] = new SqlParameter("@ConferenceTitle", ConferenceTitle);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(ConferenceGrid, "Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", ex);
            }
            finally
            {
                // Runs after the try block returns or after the catch, so Disconnect is called
                // whether the bind succeeded or failed.
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Loads one conference by the ConferenceID property, which must be set first; with the
        /// default 0, the procedure receives 0 as the ID. The reader is handed back to the caller
        /// to read the row from.
        /// </summary>
        public SqlDataReader SelectConferenceDataByConferenceID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectConferenceDataByConferenceID");
                Params[1] = new SqlParameter("@ConferenceID", ConferenceID);
                return ObjSql.GetDatareaderProc("Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetConferenceData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Inserts a new conference from the current property values. ConferenceID and UpdatedOn
        /// are not sent, while UpdatedBy is. PostedDate is whatever the property holds, by default
        /// the object's creation time. The int from ExcuteProce is returned as is.
        /// </summary>
        public int SaveNewConferenceData()
        {
            // The size must match the slots filled: 21 slots for indices 0 to 20. A new field
            // needs a larger size and the next index. A size that is too small makes the
            // assignment throw IndexOutOfRangeException before anything is sent, and one that is
            // too large leaves a null slot at the end of the array.
            SqlParameter[] Params = new SqlParameter[21];
            try
            {
                Params[0] = new SqlParameter("@Action", "SaveNewConferenceData");
                Params[1] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                Params[2] = new SqlParameter("@ConferenceTitle", ConferenceTitle);
                Params[3] = new SqlParameter("@ConferenceTitleURL", ConferenceTitleURL);
                Params[4] = new SqlParameter("@SmallImg", SmallImg);
                Params[5] = new SqlParameter("@SmallDescription", SmallDescription);
                Params[6] = new SqlParameter("@Descriptions", Descriptions);
                Params[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[8] = new SqlParameter("@PostedDate", PostedDate);
                Params[9] = new SqlParameter("@MetaTitle", MetaTitle);
                Params[10] = new SqlParameter("@MetaKeywords", MetaKeywords);
                Params[11] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                Params[12] = new SqlParameter("@LargeImg", LargeImg);
                Params[13] = new SqlParameter("@MetaSchema", MetaSchema);
                Params[14] = new SqlParameter("@ConferencePrice", ConferencePrice);
                Params[15] = new SqlParameter("@ConferencePriceForMember", ConferencePriceForMember);
                Params[16] = new SqlParameter("@ConferenceTableOfContents", ConferenceTableOfContents);
                Params[17] = new SqlParameter("@ConferenceBrochure", ConferenceBrochure);
                Params[18] = new SqlParameter("@ThirdPartyLink", ThirdPartyLink);
                Params[19] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                Params[20] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewConferenceData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends every field held here for the row whose ID is the ConferenceID property. Load all
        /// fields first, for example through SelectConferenceDataByConferenceID, before changing
        /// some, because any property left unset is sent as 0 or an empty string.
        /// </summary>
        public int UpdateConferenceDataByConferenceID()
        {
            // 23 slots, indices 0 to 22: the same fields as the save, plus ConferenceID and
            // UpdatedOn.
            SqlParameter[] Params = new SqlParameter[23];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateConferenceDataByConferenceID");
                Params[1] = new SqlParameter("@ConferenceID", ConferenceID);
                Params[2] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);
                Params[3] = new SqlParameter("@ConferenceTitle", ConferenceTitle);
                Params[4] = new SqlParameter("@ConferenceTitleURL", ConferenceTitleURL);
                Params[5] = new SqlParameter("@SmallImg", SmallImg);
                Params[6] = new SqlParameter("@SmallDescription", SmallDescription);
                Params[7] = new SqlParameter("@Descriptions", Descriptions);
                Params[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[9] = new SqlParameter("@PostedDate", PostedDate);
                Params[10] = new SqlParameter("@Updatedby", UpdatedBy);
                Params[11] = new SqlParameter("@Updatedon", UpdatedOn);
                Params[12] = new SqlParameter("@MetaTitle", MetaTitle);
                Params[13] = new SqlParameter("@MetaKeywords", MetaKeywords);
                Params[14] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                Params[15] = new SqlParameter("@LargeImg", LargeImg);
                Params[16] = new SqlParameter("@MetaSchema", MetaSchema);
                Params[17] = new SqlParameter("@ConferencePrice", ConferencePrice);
                Params[18] = new SqlParameter("@ConferencePriceForMember", ConferencePriceForMember);
                Params[19] = new SqlParameter("@ConferenceTableOfContents", ConferenceTableOfContents);
                Params[20] = new SqlParameter("@ConferenceBrochure", ConferenceBrochure);
                Params[21] = new SqlParameter("@ThirdPartyLink", ThirdPartyLink);
                Params[22] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);

                return ObjSql.ExcuteProce("Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateConferenceDataByConferenceID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Deletes by the ConferenceID property alone; if it was never set, the default 0 is sent
        /// as the ID.
        /// </summary>
        public int DeleteConferenceByConferenceID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "DeleteConferenceByConferenceID");
                Params[1] = new SqlParameter("@ConferenceID", ConferenceID);
                return ObjSql.ExcuteProce("Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteConferenceByConferenceID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends only ConferenceTitle and UpdatedBy with the action, and no ConferenceID, so which
        /// entries change depends on what the procedure does with those two values. The int from
        /// ExcuteProce is returned as is.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                Params[1] = new SqlParameter("@ConferenceTitle", ConferenceTitle);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_ConferenceData", Params);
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
        /// Returns the public listing as a DataSet, filtered by DisplayForUserOrPublic and
        /// ConferenceCategoryID. Both default to 0 when not set, and 0 is sent like any other
        /// value.
        /// </summary>
        public DataSet SelectAllActiveConferenceDataForFrontEndListing()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllActiveConferenceDataForFrontEndListing");
                Params[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                Params[2] = new SqlParameter("@ConferenceCategoryID", ConferenceCategoryID);

                return ObjSql.GetDsetProc("Mst_Sp_ConferenceData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveConferenceDataForFrontEndListing()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        #endregion
    }
}
