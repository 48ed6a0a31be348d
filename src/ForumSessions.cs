/*
 * Holds one forum-session record and makes every database call for it through the single stored
 * procedure Mst_Sp_ForumSessions, where the @Action string each method sends picks the branch.
 * Callers set the public properties on an instance first, then call a method. The method builds an
 * SqlParameter array from those properties and hands it to the shared ObjSql helper. Every method
 * catches any exception, passes it to ObjEx.PublishError, and falls back to 0 or null. Every
 * method calls ObjSql.Disconnect in its finally block, whether the call succeeded or failed.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Utility;

namespace Component
{
    /// <summary>
    /// An instance acts as a mutable parameter bag. Only the title-URL lookup takes an argument, so
    /// the values sent are whatever the properties hold at call time, including any left over from
    /// an earlier call on the same instance.
    /// </summary>
    public class ForumSessions
    {
        #region Local private variables..
        int _ForumSessionsID;
        int _activeStatus;
        int _DisplayOrder;
        int _DisplayOnHome;
        int _DisplayForUserOrPublic;
        /// <summary>
        /// Every data method of this instance shares this helper, and each one calls Disconnect on
        /// it when it finishes, on both the success path and the failure path.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Receives every caught exception along with a message naming the method, so a failure
        /// reaches the caller only as 0 or null.
        /// </summary>
        ManageException ObjEx = new ManageException();
        /// <summary>
        /// String fields start as string.Empty rather than null, so an unset text property is sent
        /// as an empty string; the int fields start at 0 and are sent as 0.
        /// </summary>
        string _ForumSessionsType = string.Empty;
        string _ForumSessionsTitle = string.Empty;
        string _ForumSessionsTitleUrl = string.Empty;
        string _ForumSessionsSmallDescription = string.Empty;
        string _ForumSessionsDescription = string.Empty;
        /// <summary>
        /// Both DateTime fields start at the UTC moment the instance is created, so saving without
        /// setting ForumSessionsDate sends that creation time.
        /// </summary>
        DateTime _ForumSessionsDate = DateTime.UtcNow;
        string _ForumSessionsTime = string.Empty;
        string _smallImg = string.Empty;
        string _largeImage = string.Empty;
        string _updatedBy = string.Empty;
        DateTime _updatedOn = DateTime.UtcNow;
        string _ForumSessionsSpeaker = string.Empty;
        string _ForumSessionsLocation = string.Empty;
        string _metaTitle = string.Empty;
        string _metaKeywords = string.Empty;
        string _metaDescriptions = string.Empty;
        string _MetaSchema = string.Empty;
        #endregion


        #region Public Properties..
        public string ForumSessionsSpeaker
        {
            get { return _ForumSessionsSpeaker; }
            set { _ForumSessionsSpeaker = value; }
        }

        public string ForumSessionsLocation
        {
            get { return _ForumSessionsLocation; }
            set { _ForumSessionsLocation = value; }
        }

        /// <summary>
        /// Sent only by SaveNewForumSessions and UpdateForumSessionsByID; the read methods here
        /// never pass it.
        /// </summary>
        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }

        public int ForumSessionsID
        {
            get { return _ForumSessionsID; }
            set { _ForumSessionsID = value; }
        }

        public string ForumSessionsType
        {
            get { return _ForumSessionsType; }
            set { _ForumSessionsType = value; }
        }
        
        public string ForumSessionsTitle
        {
            get { return _ForumSessionsTitle; }
            set { _ForumSessionsTitle = value; }
        }

        public string ForumSessionsTitleUrl
        {
            get { return _ForumSessionsTitleUrl; }
            set { _ForumSessionsTitleUrl = value; }
        }

        public string ForumSessionsSmallDescription
        {
            get { return _ForumSessionsSmallDescription; }
            set { _ForumSessionsSmallDescription = value; }
        }
        
        public string ForumSessionsDescription
        {
            get { return _ForumSessionsDescription; }
            set { _ForumSessionsDescription = value; }
        }

        public DateTime ForumSessionsDate
        {
            get { return _ForumSessionsDate; }
            set { _ForumSessionsDate = value; }
        }

        /// <summary>
        /// Kept as free text, separate from ForumSessionsDate; nothing in this class parses the two
        /// or combines them.
        /// </summary>
        public string ForumSessionsTime
        {
            get { return _ForumSessionsTime; }
            set { _ForumSessionsTime = value; }
        }
        
        public string SmallImg
        {
            get { return _smallImg; }
            set { _smallImg = value; }
        }

        public string LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }

        /// <summary>
        /// Sent only by save and update; UpdateStatusInBulkByAdmin sends no status value of its
        /// own.
        /// </summary>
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

        public int DisplayOnHome
        {
            get { return _DisplayOnHome; }
            set { _DisplayOnHome = value; }
        }

        /// <summary>
        /// Sent by save and update and by four of the read methods, so set it before any front-end
        /// query whose result depends on it.
        /// </summary>
        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }
        #endregion


        #region Session Master
        /// <summary>
        /// Lists sessions for an admin grid, sending the current ForumSessionsTitle and UpdatedBy
        /// along with the action. ObjSql.GdBind_SNO binds the grid and nothing is returned, so a
        /// failure shows only in the error log.
        /// </summary>
        public void SelectAllForumSessions(GridView ForumSessionsGrid)
        {
            SqlParameter[] Pa = new SqlParameter[3];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectAllForumSessions");
                Pa[1] = new SqlParameter("@ForumSessionsTitle", ForumSessionsTitle);
                Pa[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                ObjSql.GdBind_SNO(ForumSessionsGrid, "Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllForumSessions()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Reads one record by ForumSessionsID, so that property must be set first; the method
        /// returns null when an exception is caught.
        /// </summary>
        public SqlDataReader SelectForumSessionsDataByID()
        {
            SqlParameter[] Pa = new SqlParameter[2];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectForumSessionsDataByID");
                Pa[1] = new SqlParameter("@ForumSessionsID", ForumSessionsID);
                return ObjSql.GetDatareaderProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectForumSessionsDataByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the catch block has logged an error, because the try path always
            // returns.
            return null;
        }

        /// <summary>
        /// Inserts a session built from the properties. The int returned is whatever
        /// ObjSql.ExcuteProce gives back. A caught exception also returns 0, so the number alone
        /// cannot tell a zero result from a failure.
        /// </summary>
        public int SaveNewForumSessions()
        {
            // Sized to exactly 19 slots. If a new Pa[19] line is added without raising this size,
            // that assignment throws IndexOutOfRangeException; the catch logs it and the method
            // returns 0 without ever reaching the procedure.
            SqlParameter[] Pa = new SqlParameter[19];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SaveNewForumSessions");
                Pa[1] = new SqlParameter("@ForumSessionsTitle", ForumSessionsTitle);
                Pa[2] = new SqlParameter("@ForumSessionsTitleUrl", ForumSessionsTitleUrl);
                Pa[3] = new SqlParameter("@ForumSessionsType", ForumSessionsType);
                Pa[4] = new SqlParameter("@LargeImage", LargeImage);
                Pa[5] = new SqlParameter("@SmallImg", SmallImg);
                Pa[6] = new SqlParameter("@ForumSessionsSmallDescription", ForumSessionsSmallDescription);
                Pa[7] = new SqlParameter("@ForumSessionsDescription", ForumSessionsDescription);
                Pa[8] = new SqlParameter("@ForumSessionsDate", ForumSessionsDate);
                Pa[9] = new SqlParameter("@ForumSessionsTime", ForumSessionsTime);
                Pa[10] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Pa[11] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Pa[12] = new SqlParameter("@ForumSessionsSpeaker", ForumSessionsSpeaker);
                Pa[13] = new SqlParameter("@ForumSessionsLocation", ForumSessionsLocation);
                Pa[14] = new SqlParameter("@MetaTitle", MetaTitle);
                Pa[15] = new SqlParameter("@MetaKeywords", MetaKeywords);
                Pa[16] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                Pa[17] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                Pa[18] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);

                return ObjSql.ExcuteProce("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewForumSessions()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends the same 19 values in the same slots as SaveNewForumSessions, with ForumSessionsID
        /// added in slot 19 to pick the row, so the two parameter lists match slot for slot.
        /// </summary>
        public int UpdateForumSessionsByID()
        {
            // Twenty slots, indexes 0 to 19, with the last one holding the record ID.
            SqlParameter[] Pa = new SqlParameter[20];
            try
            {
                Pa[0] = new SqlParameter("@Action", "UpdateForumSessionsByID");
                Pa[1] = new SqlParameter("@ForumSessionsTitle", ForumSessionsTitle);
                Pa[2] = new SqlParameter("@ForumSessionsTitleUrl", ForumSessionsTitleUrl);
                Pa[3] = new SqlParameter("@ForumSessionsType", ForumSessionsType);
                Pa[4] = new SqlParameter("@LargeImage", LargeImage);
                Pa[5] = new SqlParameter("@SmallImg", SmallImg);
                Pa[6] = new SqlParameter("@ForumSessionsSmallDescription", ForumSessionsSmallDescription);
                Pa[7] = new SqlParameter("@ForumSessionsDescription", ForumSessionsDescription);
                Pa[8] = new SqlParameter("@ForumSessionsDate", ForumSessionsDate);
                Pa[9] = new SqlParameter("@ForumSessionsTime", ForumSessionsTime);
                Pa[10] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Pa[11] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Pa[12] = new SqlParameter("@ForumSessionsSpeaker", ForumSessionsSpeaker);
                Pa[13] = new SqlParameter("@ForumSessionsLocation", ForumSessionsLocation);
                Pa[14] = new SqlParameter("@MetaTitle", MetaTitle);
                Pa[15] = new SqlParameter("@MetaKeywords", MetaKeywords);
                Pa[16] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                Pa[17] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                Pa[18] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                Pa[19] = new SqlParameter("@ForumSessionsID", ForumSessionsID);
                return ObjSql.ExcuteProce("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateForumSessionsByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends only the action and ForumSessionsID, so every other property is ignored. If the ID
        /// was never set, the procedure receives 0, the value the field holds from construction.
        /// </summary>
        public int DeleteForumSessionsByID()
        {
            SqlParameter[] Pa = new SqlParameter[2];
            try
            {
                Pa[0] = new SqlParameter("@Action", "DeleteForumSessionsByID");
                Pa[1] = new SqlParameter("@ForumSessionsID", ForumSessionsID);

                return ObjSql.ExcuteProce("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteForumSessionsByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends ForumSessionsTitle and UpdatedBy but no ID, so the procedure's handling of those
        /// two values under this action decides which rows change.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] Pa = new SqlParameter[3];
            try
            {
                Pa[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                Pa[1] = new SqlParameter("@ForumSessionsTitle", ForumSessionsTitle);
                Pa[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_ForumSessions", Pa);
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
        /// Sends DisplayForUserOrPublic and UpdatedBy. The DataSet comes from ObjSql.GetDsetProc,
        /// and a caught exception returns null instead, so callers must check for null before
        /// reading its tables.
        /// </summary>
        public DataSet SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome()
        {
            SqlParameter[] Pa = new SqlParameter[3];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome");
                Pa[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                Pa[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.GetDsetProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as the home-page query but sends only DisplayForUserOrPublic;
        /// it returns null after a caught exception.
        /// </summary>
        public DataSet SelectAllActiveUpcomingForumSessionsForListing()
        {
            SqlParameter[] Pa = new SqlParameter[2];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectAllActiveUpcomingForumSessionsForListing");
                Pa[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);

                return ObjSql.GetDsetProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveUpcomingForumSessionsForListing()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Sends the action alone with no property values, so its result does not depend on how the
        /// instance was set up; the logged message names the action string selectcal.
        /// </summary>
        public DataSet SelectAllcalender()
        {
            SqlParameter[] Pa = new SqlParameter[1];
            try
            {
                Pa[0] = new SqlParameter("@Action", "selectcal");
                

                return ObjSql.GetDsetProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure selectcal()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        public int SelectForumSessionsIDbyForumSessionsTitleUrl(string ForumSessionsTitleUrl)
        {

            SqlParameter[] Pa = new SqlParameter[3];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectForumSessionsIDbyForumSessionsTitleUrl");
                Pa[1] = new SqlParameter("@ForumSessionsTitleUrl", ForumSessionsTitleUrl);
                Pa[2] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                // Convert.ToInt32 turns a null scalar into 0. A DBNull scalar throws
                // InvalidCastException, which the catch logs before the method returns 0. Either
                // way the caller gets 0, the same value as an error.
                return Convert.ToInt32(ObjSql.GetScalarProc("Mst_Sp_ForumSessions", Pa));
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectForumSessionsIDbyForumSessionsTitleUrl()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Needs both ForumSessionsID and DisplayForUserOrPublic set. Unlike
        /// SelectForumSessionsDataByID, it also sends the display setting, and it returns null
        /// after a caught exception.
        /// </summary>
        public SqlDataReader SelectForumSessionsDataForFrontEndByForumSessionsID()
        {

            SqlParameter[] Pa = new SqlParameter[3];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectForumSessionsDataForFrontEndByForumSessionsID");
                Pa[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                Pa[2] = new SqlParameter("@ForumSessionsID", ForumSessionsID);
                return ObjSql.GetDatareaderProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectForumSessionsDataForFrontEndByForumSessionsID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Sends the action alone and returns the procedure's DataSet, or null after a caught
        /// exception, so its result never depends on the instance's properties.
        /// </summary>
        public DataSet SelectTopActiveDataForUserDashboard()
        {
            SqlParameter[] Pa = new SqlParameter[1];
            try
            {
                Pa[0] = new SqlParameter("@Action", "SelectTopActiveDataForUserDashboard");

                return ObjSql.GetDsetProc("Mst_Sp_ForumSessions", Pa);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectTopActiveDataForUserDashboard()", ex);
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
