/*
 * Keeps subscriber records, an e-mail address with a posted date, through the stored procedure
 * Mst_Sp_Subscribe, where @Action chooses the operation. Callers set SubscribeID, or EmailID and
 * PostedDate, on the instance and then call a method that copies those values into a SqlParameter
 * array for the Connect helper. List methods bind results straight into a GridView or ListBox,
 * while the export returns a DataSet. Exceptions are caught and passed to
 * ManageException.PublishError, and the methods then fall back to 0, null or no binding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;

namespace Component
{
    public class Subscribe
    {
        #region "Declaration"
        /// <summary>
        /// Shared helper; most methods call Disconnect on it in their finally block.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        private int _subscribeID;
        private string _name = string.Empty;
        private string _emailID = string.Empty;
        /// <summary>
        /// Defaults to the UTC time at construction, which SaveNewSubscribeData sends unless the
        /// caller overrides PostedDate.
        /// </summary>
        private DateTime _postedDate = DateTime.UtcNow;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;

        #endregion End Of Declaration

        #region "Property"

        public int SubscribeID
        {
            get
            {
                return _subscribeID;
            }

            set
            {
                _subscribeID = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string EmailID
        {
            get
            {
                return _emailID;
            }

            set
            {
                _emailID = value;
            }
        }

        public DateTime PostedDate
        {
            get
            {
                return _postedDate;
            }

            set
            {
                _postedDate = value;
            }
        }

        public string UpdatedBy
        {
            get
            {
                return _updatedBy;
            }

            set
            {
                _updatedBy = value;
            }
        }

        public DateTime UpdatedOn
        {
            get
            {
                return _updatedOn;
            }

            set
            {
                _updatedOn = value;
            }
        }

        #endregion End Of Property

        #region "Methods"

        public void SelectAllSubscriptiondata(GridView SubscribeGrid)
        {
            SqlParameter[] para = new SqlParameter[1];
            try
            {
                para[0] = new SqlParameter("@Action", "SelectAllSubscriptiondata");
                ObjSql.GdBind_SNO(SubscribeGrid, "Mst_Sp_Subscribe", para);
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
        /// Deletes by SubscribeID. With SubscribeID left unset, the procedure receives 0.
        /// </summary>
        public int DeleteSubscriptionDataBySubscriptionID()
        {
            SqlParameter[] para = new SqlParameter[2];
            try
            {
                para[0] = new SqlParameter("@Action", "DeleteSubscriptionDataBySubscriptionID");
                para[1] = new SqlParameter("@SubscribeID", SubscribeID);
                return ObjSql.ExcuteProce("Mst_Sp_Subscribe", para);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteRecord()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Returns the subscriber data as a DataSet through GetDsetProc1, or null after a published
        /// error. Its finally block clears the local array instead of calling Disconnect.
        /// </summary>
        public DataSet ExportEmailIDsintoExcel()
        {
            SqlParameter[] para = new SqlParameter[1];
            try
            {
                para[0] = new SqlParameter("@Action", "ExportEmailIDsintoExcel");
                return ObjSql.GetDsetProc1("Mst_Sp_Subscribe", para);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindEmailIDsintoExcel()", ex);
            }
            finally
            {
                para = null;
            }
            return null;
        }

        //Method of getting All Subscribe User For EmailID
        public void SelectAllSubscribeUserDataFormail(ListBox lstCombo, string EmailID, string SubscribeID)
        {
            // Fills the list box through LsBing, passing the column names EmailID and SubscribeID.
            // Only @Action goes to the procedure.
            SqlParameter[] para = new SqlParameter[1];
            try
            {
                para[0] = new SqlParameter("@Action", "SelectAllSubscribeUserDataFormail");
                ObjSql.LsBing(lstCombo, "Mst_Sp_Subscribe", "EmailID", "SubscribeID", para);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllSubscribeUserDataFormail()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Differs from SelectAllSubscriptiondata only in the action string, so the procedure
        /// decides which rows come back.
        /// </summary>
        public void SelectRecent5Subscriptiondata(GridView SubscribeGrid)
        {
            SqlParameter[] para = new SqlParameter[1];
            try
            {
                para[0] = new SqlParameter("@Action", "SelectRecent5Subscriptiondata");
                ObjSql.GdBind_SNO(SubscribeGrid, "Mst_Sp_Subscribe", para);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectRecent5Subscriptiondata()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Inserts a subscriber from EmailID and PostedDate only; Name, UpdatedBy and UpdatedOn are
        /// not sent. Returns ExcuteProce's result, or 0 after a published error.
        /// </summary>
        public int SaveNewSubscribeData()
        {
            // Three slots, indices 0 to 2. A fourth parameter needs a larger array, or the
            // assignment throws and is caught, published and turned into a 0 return.
            SqlParameter[] para = new SqlParameter[3];
            try
            {
                para[0] = new SqlParameter("@Action", "SaveNewSubscribeData");
                para[1] = new SqlParameter("@EmailID", EmailID);
                para[2] = new SqlParameter("@PostedDate", PostedDate);
                return ObjSql.ExcuteProce("Mst_Sp_Subscribe", para);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveSubscribe()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        #endregion End Of Method
    }
}
