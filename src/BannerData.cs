/*
 * Holds one banner record in properties and sends every read and write through the single stored
 * procedure Mst_Sp_BannerData, which picks the operation from the @Action value passed as the
 * first parameter. A caller sets the properties a method needs and then calls that method. The
 * method reads the properties at call time to build its SqlParameter array, so any property set
 * after the call has no effect. Every method shares the one Connect instance and calls Disconnect
 * in its finally block. On an exception, each method publishes it through ManageException and
 * returns null, 0 or nothing instead of rethrowing, so the caller sees a failure only as that
 * fallback value.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web;
using System.Data;
using Utility;
namespace Component
{
    public class BannerData
    {
        #region<Global Variables>

        /// <summary>
        /// Key used by the select-by-ID, update, display-order and delete methods. It stays 0 until
        /// the caller sets it, and SaveNewBanner never sends it.
        /// </summary>
        private int _BannerID;
        private string _BannerType = string.Empty;
        private string _BannerTitle = string.Empty;
        private string _BannerImage = string.Empty;
        private string _BannerImage1 = string.Empty;
        private string _BannerSmallDecription = string.Empty;
        private string _BannerLink = string.Empty;
        private int _DisplayOrder;
        private int _ActiveStatus;
        private string _updatedBy = string.Empty;
        /// <summary>
        /// Takes the UTC time at which the object is constructed, not the time of a save. None of
        /// this class's methods pass it to the procedure.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
        /// <summary>
        /// The single connection helper shared by all methods. Each method ends with Disconnect in
        /// finally, so one instance is reused call after call.
        /// </summary>
        private Connect ObjSql = new Connect();
        private CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Receives every caught exception. No method rethrows, so errors reach the caller only
        /// through this publisher and the fallback return values.
        /// </summary>
        private ManageException ObjEx = new ManageException();

        #endregion

        #region<Page Properties>
        public int BannerID
        {
            set { _BannerID = value; }
            get { return _BannerID;  }
        }
        public string BannerType
        {
            set { _BannerType = value; }
            get { return _BannerType; }
        }
        public string BannerTitle
        {
            set { _BannerTitle = value; }
            get { return _BannerTitle; }
        }
        public string BannerImage
        {
            set { _BannerImage = value; }
            get { return _BannerImage; }
        }
        public string BannerImage1
        {
            set { _BannerImage1 = value; }
            get { return _BannerImage1; }
        }
        public string BannerSmallDecription
        {
            set { _BannerSmallDecription = value; }
            get { return _BannerSmallDecription; }
        }
        public string BannerLink
        {
            set { _BannerLink = value; }
            get { return _BannerLink; }
        }
        public int DisplayOrder
        {
            set { _DisplayOrder = value; }
            get { return _DisplayOrder; }
        }
        public int ActiveStatus
        {
            set { _ActiveStatus = value; }
            get { return _ActiveStatus; }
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

        #region Procedure
        /// <summary>
        /// Fills the given grid from the admin listing action, filtered by whatever BannerType
        /// holds, so set BannerType first. The method returns nothing, so a failure shows only in
        /// the published error.
        /// </summary>
        public void SelectAllBannerDataForAdmin(GridView BannerGrid)
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectAllBannerDataForAdmin");
                paramArray[1] = new SqlParameter("@BannerType", BannerType);
                ObjSql.GdBind_SNO(BannerGrid, "Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllBannerDataForAdmin()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Looks up the row whose key is the current BannerID. Returns the reader from
        /// GetDatareaderProc, or null when an exception was caught, so callers must check for null
        /// before reading.
        /// </summary>
        public SqlDataReader SelectBannerDataByBannerID()
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectBannerDataByBannerID");
                paramArray[1] = new SqlParameter("@BannerID", BannerID);
                return ObjSql.GetDatareaderProc("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectBannerDataByBannerID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the catch block runs, because the try block always returns.
            return null;
        }

        /// <summary>
        /// Inserts a banner with nine property values plus the action, ten parameters in all.
        /// BannerID and UpdatedOn are not sent, so setting them has no effect on the insert. The
        /// return value is whatever ExcuteProce returns.
        /// </summary>
        public int SaveNewBanner()
        {
            SqlParameter[] paramArray = new SqlParameter[10];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SaveNewBanner");
                paramArray[1] = new SqlParameter("@BannerTitle", BannerTitle);
                paramArray[2] = new SqlParameter("@BannerImage", BannerImage);
                paramArray[3] = new SqlParameter("@BannerSmallDecription", BannerSmallDecription);
                paramArray[4] = new SqlParameter("@BannerLink", BannerLink);
                paramArray[5] = new SqlParameter("@DisplayOrder", DisplayOrder);
                paramArray[6] = new SqlParameter("@ActiveStatus", ActiveStatus);
                paramArray[7] = new SqlParameter("@BannerImage1", BannerImage1);
                paramArray[8] = new SqlParameter("@BannerType", BannerType);
                paramArray[9] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewBanner()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only when an exception was caught, so 0 here means the insert call threw.
            return 0;
        }

        /// <summary>
        /// Sends the same nine values as SaveNewBanner plus BannerID as the key. That makes eleven
        /// parameters, so every value after the action sits one index later than in the insert.
        /// </summary>
        public int UpdateBannerByBannerID()
        {
            SqlParameter[] paramArray = new SqlParameter[11];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "UpdateBannerByBannerID");
                paramArray[1] = new SqlParameter("@BannerID", BannerID);
                paramArray[2] = new SqlParameter("@BannerTitle", BannerTitle);
                paramArray[3] = new SqlParameter("@BannerImage", BannerImage);
                paramArray[4] = new SqlParameter("@BannerSmallDecription", BannerSmallDecription);
                paramArray[5] = new SqlParameter("@BannerLink", BannerLink);
                paramArray[6] = new SqlParameter("@DisplayOrder", DisplayOrder);
                paramArray[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                paramArray[8] = new SqlParameter("@BannerImage1", BannerImage1);
                paramArray[9] = new SqlParameter("@BannerType", BannerType);
                paramArray[10] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateBannerByBannerID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after a caught exception.
            return 0;
        }


        /// <summary>
        /// Sends only BannerID and DisplayOrder, so the other properties need not be loaded. For
        /// example, setting BannerID = 5 and DisplayOrder = 2 sends exactly those two values with
        /// the action.
        /// </summary>
        public int UpdateBannerDisplayOrder()
        {
            SqlParameter[] paramArray = new SqlParameter[3];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "UpdateBannerDisplayOrder");
                paramArray[1] = new SqlParameter("@BannerID", BannerID);
                paramArray[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateBannerDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Needs only BannerID. With BannerID left at its default of 0, the procedure receives 0 as
        /// the key.
        /// </summary>
        public int DeletBannerDataByBannerID()
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "DeletBannerDataByBannerID");
                paramArray[1] = new SqlParameter("@BannerID", BannerID);
                return ObjSql.ExcuteProce("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletBannerDataByBannerID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Reads no property, so it can run on a fresh instance. Returns the DataSet from
        /// GetDsetProc, or null after a caught exception.
        /// </summary>
        public DataSet SelectAllActiveBannerForFrontEnd()
        {
            SqlParameter[] paramArray = new SqlParameter[1];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectAllActiveBannerForFrontEnd");
                return ObjSql.GetDsetProc("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveBannerForFrontEnd()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Built the same way as SelectBannerDataByBannerID but with a different action name. It
        /// returns null when an exception is caught, so callers must check for null.
        /// </summary>
        public SqlDataReader SelectRightAddsBannerActiveBannerByBannerID()
        {
            SqlParameter[] paramArray = new SqlParameter[2];
            try
            {
                paramArray[0] = new SqlParameter("@Action", "SelectRightAddsBannerActiveBannerByBannerID");
                paramArray[1] = new SqlParameter("@BannerID", BannerID);
                return ObjSql.GetDatareaderProc("Mst_Sp_BannerData", paramArray);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectRightAddsBannerActiveBannerByBannerID()", ex);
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
