/*
 * Maps one best-selling report record to the parameters of a single stored procedure,
 * Mst_Sp_BestSellingReportData, which picks its operation from the @Action string each method
 * sends. Callers set the properties they need and then call one method: grid binding, reader load
 * by ID, insert, update, delete, bulk status change, or a DataSet of active rows. Every method
 * builds its own parameter array from the current property values, passes it to the shared ObjSql
 * helper, sends any exception to ObjEx.PublishError, and calls ObjSql.Disconnect in a finally
 * block. Each call reads whatever the properties hold at that moment, so an instance can be filled
 * once and reused for several calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Utility;


namespace Component
{
    /// <summary>
    /// BestSellingReportData is class for BestSellingReport
    /// </summary>
    public class BestSellingReportData
    {
        /// <summary>
        /// Key used by the load, update and delete calls; it stays 0 until a caller sets it, and is
        /// never filled from a query result here.
        /// </summary>
        private int _BestSellingReportID;
        /// <summary>
        /// Every string field starts as an empty string, so an unset property is sent as empty text
        /// rather than null.
        /// </summary>
        private string _BestSellingReportTitle = string.Empty;
        private int _BestSellingReportCategoryID;
        private string _smallImg = string.Empty;
        private string _largeImg = string.Empty;
        private string _bestSellingReportTableOfContents = string.Empty;
        private string _bestSellingReportBrochure = string.Empty;
        private string _bestSellingReportCompanyDemographics = string.Empty;
        private string _smallDescription = string.Empty;
        private string _descriptions = string.Empty;
        /// <summary>
        /// Both prices are ints, so only whole amounts can be stored or sent; an unset price goes
        /// to the procedure as 0.
        /// </summary>
        private int _BestSellingReportPrice;
        private int _BestSellingReportPriceForMember;
        /// <summary>
        /// Sent as-is with save and update; this class gives its values no meaning of its own.
        /// </summary>
        private int _activeStatus;
        private string _BestSellingReportTitleURL = string.Empty;
        /// <summary>
        /// Set once when the object is built, in UTC, so a record saved without setting PostedDate
        /// gets its creation time, not its save time.
        /// </summary>
        private DateTime _postedDate = DateTime.UtcNow;
        private string _updatedBy = string.Empty;
        /// <summary>
        /// Also stamped in UTC at construction; only the update call sends it, so a long-lived
        /// instance sends its creation time unless the caller refreshes it.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;

        private string _MetaSchema = string.Empty;


        /// <summary>
        /// Flags sent as plain ints; DisplayForUserOrPublic is also the only filter sent for the
        /// active-records query.
        /// </summary>
        private int _DisplayOnHome;
        private int _DisplayForUserOrPublic;

        /// <summary>
        /// Each instance owns one of each helper, and all methods share them, so the finally blocks
        /// always disconnect this same ObjSql object.
        /// </summary>
        private Utility.Connect ObjSql = new Utility.Connect();
        private Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        private Utility.ManageException ObjEx = new Utility.ManageException();
        public BestSellingReportData()
        {
        }

        #region Properties

        public int BestSellingReportID
        {
            get { return _BestSellingReportID; }
            set { _BestSellingReportID = value; }
        }
        public string BestSellingReportTitle
        {
            get { return _BestSellingReportTitle; }
            set { _BestSellingReportTitle = value; }
        }
        public int BestSellingReportCategoryID
        {
            get { return _BestSellingReportCategoryID; }
            set { _BestSellingReportCategoryID = value; }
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

        public string BestSellingReportTableOfContents
        {
            get { return _bestSellingReportTableOfContents; }
            set { _bestSellingReportTableOfContents = value; }
        }

        public string BestSellingReportBrochure
        {
            get { return _bestSellingReportBrochure; }
            set { _bestSellingReportBrochure = value; }
        }

        public string BestSellingReportCompanyDemographics
        {
            get { return _bestSellingReportCompanyDemographics; }
            set { _bestSellingReportCompanyDemographics = value; }
        }

        public string Descriptions
        {
            get { return _descriptions; }
            set { _descriptions = value; }
        }
        public int BestSellingReportPrice
        {
            get { return _BestSellingReportPrice; }
            set { _BestSellingReportPrice = value; }
        }
        public int BestSellingReportPriceForMember
        {
            get { return _BestSellingReportPriceForMember; }
            set { _BestSellingReportPriceForMember = value; }
        }
        public int ActiveStatus
        {
            get { return _activeStatus; }
            set { _activeStatus = value; }
        }
        public string BestSellingReportTitleURL
        {
            get { return _BestSellingReportTitleURL; }
            set { _BestSellingReportTitleURL = value; }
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
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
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

        #endregion

        /// <summary>
        /// To Bind All BestSellingReport To Grid
        /// </summary>

        public void SelectAllBestSellingReportByBestSellingReportCategoryIDorNot(System.Web.UI.WebControls.GridView BestSellingReportGrid)
        {
            // Array length must match the number of slots filled below, so adding a parameter
            // means growing this size too.
            SqlParameter[] _arrPara = new SqlParameter[3];
            try
            {
                // The @Action text selects the branch inside the shared procedure and must match
                // it exactly.
                _arrPara[0] = new SqlParameter("@Action", "SelectAllBestSellingReportByBestSellingReportCategoryIDorNot");
                // The values sent are the title and UpdatedBy properties; the category ID property
                // is not among the parameters, so set these two before calling.
                _arrPara[1] = new SqlParameter("@BestSellingReportTitle", BestSellingReportTitle);
                _arrPara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // The grid is passed in and bound by the helper, so this method returns nothing
                // and the caller sees the result only in the grid.
                ObjSql.GdBind_SNO(BestSellingReportGrid, "Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                // The logged label is SelectAll(), not this method's name, so search error logs by
                // that text.
                ObjEx.PublishError("Error in procedure SelectAll()", ex);
            }
            finally
            {
                // The finally block runs after binding, whether it succeeded or threw.
                ObjSql.Disconnect();
            }
        }



        /// <summary>
        /// To Get BestSellingReportData
        /// </summary>

        public SqlDataReader SelectBestSellingReportDataByBestSellingReportID()
        {
            // Only the action and the record key are sent; every other property is ignored by this
            // call.
            SqlParameter[] _arrPara = new SqlParameter[2];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "SelectBestSellingReportDataByBestSellingReportID");
                // Set BestSellingReportID first; at its default of 0 the procedure is asked for ID
                // 0.
                _arrPara[1] = new SqlParameter("@BestSellingReportID", BestSellingReportID);

                return ObjSql.GetDatareaderProc("Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                // Logged under the label GetBestSellingReportData(), which differs from the method
                // name.
                ObjEx.PublishError("Error in procedure GetBestSellingReportData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }



        /// <summary>
        /// To Save New BestSellingReportData
        /// </summary>
        public int SaveNewBestSellingReportData()
        {
            // Twenty-two slots: the action, nineteen record values and UpdatedBy; the ID and
            // UpdatedOn are not sent, so any new key comes from the database.
            SqlParameter[] _arrPara = new SqlParameter[22];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "SaveNewBestSellingReportData");
                // The this. prefix reads the same properties as the bare names used elsewhere;
                // each parameter takes the property value at the moment of the call.
                _arrPara[1] = new SqlParameter("@BestSellingReportCategoryID", this.BestSellingReportCategoryID);
                _arrPara[2] = new SqlParameter("@BestSellingReportTitle", this.BestSellingReportTitle);
                _arrPara[3] = new SqlParameter("@BestSellingReportTitleURL", this.BestSellingReportTitleURL);
                _arrPara[4] = new SqlParameter("@SmallImg", this.SmallImg);
                _arrPara[5] = new SqlParameter("@SmallDescription", this.SmallDescription);
                _arrPara[6] = new SqlParameter("@Descriptions", this.Descriptions);
                _arrPara[7] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
                // PostedDate is sent as held, which is the construction time unless the caller
                // overrides it.
                _arrPara[8] = new SqlParameter("@PostedDate", this.PostedDate);
                _arrPara[9] = new SqlParameter("@MetaTitle", this.MetaTitle);
                _arrPara[10] = new SqlParameter("@MetaKeywords", this.MetaKeywords);
                _arrPara[11] = new SqlParameter("@MetaDescriptions", this.MetaDescriptions);
                _arrPara[12] = new SqlParameter("@LargeImg", this.LargeImg);
                _arrPara[13] = new SqlParameter("@MetaSchema", this.MetaSchema);
                _arrPara[14] = new SqlParameter("@BestSellingReportPrice", this.BestSellingReportPrice);
                _arrPara[15] = new SqlParameter("@BestSellingReportPriceForMember", this.BestSellingReportPriceForMember);
                _arrPara[16] = new SqlParameter("@BestSellingReportTableOfContents", this.BestSellingReportTableOfContents);
                _arrPara[17] = new SqlParameter("@BestSellingReportBrochure", this.BestSellingReportBrochure);
                _arrPara[18] = new SqlParameter("@BestSellingReportCompanyDemographics", this.BestSellingReportCompanyDemographics);
                _arrPara[19] = new SqlParameter("@DisplayOnHome", this.DisplayOnHome);
                _arrPara[20] = new SqlParameter("@DisplayForUserOrPublic", this.DisplayForUserOrPublic);
                // UpdatedBy is the only audit field sent on insert; no update timestamp is part of
                // this call.
                _arrPara[21] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // The int returned by ExcuteProce is passed straight to the caller; this class
                // gives it no meaning of its own.
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewBestSellingReportData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;

        }

        /// <summary>
        /// To Update BestSellingReportData
        /// </summary>
        public int UpdateBestSellingReportDataByBestSellingReportID()
        {
            // Twenty-four slots: the same record values as the insert, plus the key and the
            // UpdatedOn timestamp.
            SqlParameter[] _arrPara = new SqlParameter[24];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "UpdateBestSellingReportDataByBestSellingReportID");
                // The key picks which row the procedure changes; it must be set, because the
                // default of 0 targets ID 0.
                _arrPara[1] = new SqlParameter("@BestSellingReportID", this.BestSellingReportID);
                _arrPara[2] = new SqlParameter("@BestSellingReportCategoryID", this.BestSellingReportCategoryID);
                _arrPara[3] = new SqlParameter("@BestSellingReportTitle", this.BestSellingReportTitle);
                _arrPara[4] = new SqlParameter("@BestSellingReportTitleURL", this.BestSellingReportTitleURL);
                _arrPara[5] = new SqlParameter("@SmallImg", this.SmallImg);
                _arrPara[6] = new SqlParameter("@SmallDescription", this.SmallDescription);
                _arrPara[7] = new SqlParameter("@Descriptions", this.Descriptions);
                _arrPara[8] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
                // PostedDate is sent on update as well, so a caller that loads a record and
                // updates it should copy the stored posting date back first, or the construction
                // time goes out instead.
                _arrPara[9] = new SqlParameter("@PostedDate", this.PostedDate);
                _arrPara[10] = new SqlParameter("@Updatedby", this.UpdatedBy);
                // UpdatedOn is whatever the property holds, by default this instance's
                // construction time in UTC.
                _arrPara[11] = new SqlParameter("@Updatedon", this.UpdatedOn);
                _arrPara[12] = new SqlParameter("@MetaTitle", this.MetaTitle);
                _arrPara[13] = new SqlParameter("@MetaKeywords", this.MetaKeywords);
                _arrPara[14] = new SqlParameter("@MetaDescriptions", this.MetaDescriptions);
                _arrPara[15] = new SqlParameter("@LargeImg", this.LargeImg);
                _arrPara[16] = new SqlParameter("@MetaSchema", this.MetaSchema);
                _arrPara[17] = new SqlParameter("@BestSellingReportPrice", this.BestSellingReportPrice);
                _arrPara[18] = new SqlParameter("@BestSellingReportPriceForMember", this.BestSellingReportPriceForMember);
                _arrPara[19] = new SqlParameter("@BestSellingReportTableOfContents", this.BestSellingReportTableOfContents);
                _arrPara[20] = new SqlParameter("@BestSellingReportBrochure", this.BestSellingReportBrochure);
                _arrPara[21] = new SqlParameter("@BestSellingReportCompanyDemographics", this.BestSellingReportCompanyDemographics);
                _arrPara[22] = new SqlParameter("@DisplayOnHome", this.DisplayOnHome);
                _arrPara[23] = new SqlParameter("@DisplayForUserOrPublic", this.DisplayForUserOrPublic);
                // As with the insert, the int result is returned unchanged for the caller to
                // interpret.
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateBestSellingReportDataByBestSellingReportID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }



        /// <summary>
        /// To DeleteBestSellingReport
        /// </summary>
        public int DeleteBestSellingReportByBestSellingReportID()
        {
            // Delete needs only the action and the key; all other property values are ignored.
            SqlParameter[] _arrPara = new SqlParameter[2];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "DeleteBestSellingReportByBestSellingReportID");
                // Uses the current BestSellingReportID, so set it before calling; there is no
                // check here that it is non-zero.
                _arrPara[1] = new SqlParameter("@BestSellingReportID", BestSellingReportID);
                // The int from ExcuteProce goes back unchanged to the caller.
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteBestSellingReportByBestSellingReportID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        /// <summary>
        /// To Update Status In Bulk By Admin
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            // Only the action, the title property and UpdatedBy are sent for this bulk change; no
            // ID or status property is included.
            SqlParameter[] _arrPara = new SqlParameter[3];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                // Whatever the title property holds is passed as the procedure's input for this
                // action, so the caller must load it before calling.
                _arrPara[1] = new SqlParameter("@BestSellingReportTitle", BestSellingReportTitle);
                _arrPara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // Returns the helper's int result to the caller unchanged.
                return ObjSql.ExcuteProce("Mst_Sp_BestSellingReportData", _arrPara);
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
        /// To Select All Active BestSellingReport
        /// </summary>

        public DataSet SelectAllActiveBestSellingReportData()
        {
            // The filter is the DisplayForUserOrPublic property, so set it before calling; left at
            // 0, the procedure is queried with 0.
            SqlParameter[] _arrPara = new SqlParameter[2];
            try
            {
                _arrPara[0] = new SqlParameter("@Action", "SelectAllActiveBestSellingReportData");

                _arrPara[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);

                // Returns the DataSet from the helper; the caller reads its tables and columns as
                // the procedure shapes them.
                return ObjSql.GetDsetProc("Mst_Sp_BestSellingReportData", _arrPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveBestSellingReportData()", ex);
            }
            finally
            {
                // Runs after the DataSet has been produced, and also after a failure has been
                // logged.
                ObjSql.Disconnect();
            }
            return null;
        }
    }
}
