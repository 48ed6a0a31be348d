/*
 * Reads and writes store-locator records through one stored procedure, Mst_Sp_Storelocator, where
 * the @Action parameter names the operation to run. Callers set the instance's properties first
 * and then call one method, which copies only the properties that operation needs into a
 * SqlParameter array and hands it to the Connect helper. Every method catches any exception,
 * passes it to ManageException.PublishError and falls back to 0, null or no binding. Its finally
 * block calls Disconnect on the shared helper whether the call succeeded or not, so one instance
 * carries both the record state and the helper all its methods use.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Utility;
using System.Data.SqlClient;

namespace Component
{
    public class StoreLocatorData
    {
        #region "Declaration"
        /// <summary>
        /// Every method below uses this one helper and ends by calling Disconnect on it in a
        /// finally block.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Receives every caught exception. Methods swallow the exception after publishing it, so
        /// callers only see the fallback return value.
        /// </summary>
        ManageException ObjEx = new ManageException();

        /// <summary>
        /// String fields start as empty strings rather than null, so an unset property reaches the
        /// procedure as empty text. Assigning null through a property instead leaves the
        /// SqlParameter value null, which ADO.NET treats as a parameter that was not supplied.
        /// </summary>
        private string _StoreLocatorTitle = string.Empty;
        private string _StorelocatorType = string.Empty;
        private string _Address = string.Empty;
        private string _latitude = string.Empty;
        private string _longitude = string.Empty;
        private string _searchkeyWord = string.Empty;
        private string _StorelocatorEmail = string.Empty;
        private string _StorelocatorPhone = string.Empty;
        
        private int _StoreLocatorID = 0;
        private int _StateID = 0;
        private int _CityID = 0;
        private int _LocationID = 0;
        /// <summary>
        /// These three fields are public, so they can be set either directly or through
        /// ActiveStatus, Updatedby and Updatedon. Both routes share the same storage.
        /// </summary>
        public int _activeStatus = 0;
        public string _updatedby = string.Empty;
        public DateTime _updatedon = DateTime.UtcNow;
        private string _MapLink = string.Empty;
        private string _FSSAI = string.Empty;
        private int _DisplayOrder = 0;

         #endregion
        #region"Properties"

        public string StorelocatorEmail
        {
            get { return _StorelocatorEmail; }
            set { _StorelocatorEmail = value; }
        }

        public string StorelocatorPhone
        {
            get { return _StorelocatorPhone; }
            set { _StorelocatorPhone = value; }
        }

        public int LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }

        public int StoreLocatorID
        {
            get { return _StoreLocatorID; }
            set { _StoreLocatorID = value; }
        }

        public string StoreLocatorTitle
        {
            get { return _StoreLocatorTitle; }
            set { _StoreLocatorTitle = value; }
        }

        public string SearchkeyWord
        {
            get { return _searchkeyWord; }
            set { _searchkeyWord = value; }
        }

        public string StorelocatorType
        {
            get { return _StorelocatorType; }
            set { _StorelocatorType = value; }
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        /// <summary>
        /// Coordinates are held and sent as strings. This class does no parsing or range check on
        /// latitude or longitude.
        /// </summary>
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        public int StateID
        {
            get { return _StateID; }
            set { _StateID = value; }
        }

        public int CityID
        {
            get { return _CityID; }
            set { _CityID = value; }
        }

        public int ActiveStatus
        {
            get { return _activeStatus; }
            set { _activeStatus = value; }
        }

        public string Updatedby
        {
            get { return _updatedby; }
            set { _updatedby = value; }
        }

        public DateTime Updatedon
        {
            get { return _updatedon; }
            set { _updatedon = value; }
        }

        public string MapLink
        {
            get { return _MapLink; }
            set { _MapLink = value; }
        }

        public string FSSAI
        {
            get { return _FSSAI; }
            set { _FSSAI = value; }
        }

        #endregion

        #region" Method"

        public void SelectAllStoreLocator(GridView StoreLocatorGrid)
        {
            SqlParameter[] sqlPara = new SqlParameter[1];
            try
            {
                // GdBind_SNO receives the grid, the procedure name and the parameters and does the
                // binding itself.
                sqlPara[0] = new SqlParameter("@Action", "SelectAllStoreLocator");
                ObjSql.GdBind_SNO(StoreLocatorGrid, "Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllStoreLocator()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }


        /// <summary>
        /// Returns the reader for the row matching StoreLocatorID, or null after a published error.
        /// The finally block runs Disconnect after the reader is obtained but before the caller
        /// receives it.
        /// </summary>
        public SqlDataReader SelectStoreLocatorStoreLocatorID()
        {
            SqlParameter[] sqlPara = new SqlParameter[2];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectStoreLocatorStoreLocatorID");
                sqlPara[1] = new SqlParameter("@StoreLocatorID", StoreLocatorID);
                return ObjSql.GetDatareaderProc("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectRennelinForumCommentByRennelinBuzzID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }

            // Reached only when the catch block ran, because the try block returns directly on
            // success.
            return null;
        }

        /// <summary>
        /// Inserts a record from the current property values. Returns whatever ExcuteProce returns,
        /// and 0 also comes back after a published exception.
        /// </summary>
        public int SaveNewStoreLocator()
        {
            // Seventeen slots, indices 0 to 16, one per parameter below. Adding a parameter
            // without growing the array throws IndexOutOfRangeException, which is caught and
            // published, and the method then returns 0.
            SqlParameter[] sqlPara = new SqlParameter[17];
            try
            {
                // @Action selects the branch of the shared procedure, so the string must match one
                // the procedure handles.
                sqlPara[0] = new SqlParameter("@Action", "SaveNewStoreLocator");
                sqlPara[1] = new SqlParameter("@StoreLocatorTitle", StoreLocatorTitle);
                sqlPara[2] = new SqlParameter("@StorelocatorType", StorelocatorType);
                sqlPara[3] = new SqlParameter("@Address", Address);
                sqlPara[4] = new SqlParameter("@latitude", latitude);
                sqlPara[5] = new SqlParameter("@longitude", longitude);
                sqlPara[6] = new SqlParameter("@StateID", StateID);
                sqlPara[7] = new SqlParameter("@CityID", CityID);
                sqlPara[8] = new SqlParameter("@LocationID", LocationID);
                sqlPara[9] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlPara[10] = new SqlParameter("@UpdatedBy", Updatedby);
                sqlPara[11] = new SqlParameter("@UpdatedOn", Updatedon);
                sqlPara[12] = new SqlParameter("@StorelocatorPhone", StorelocatorPhone);
                sqlPara[13] = new SqlParameter("@StorelocatorEmail", StorelocatorEmail);
                sqlPara[14] = new SqlParameter("@MapLink", MapLink);
                sqlPara[15] = new SqlParameter("@FSSAI", FSSAI);
                sqlPara[16] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewStoreLocator()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        public int UpdateStoreLocatorBYStoreLocatorID()
        {
            // Eighteen slots: the insert's seventeen plus @StoreLocatorID at index 12. That moves
            // phone, email, map link, FSSAI and display order one index up, to indices 13 to 17.
            SqlParameter[] sqlPara = new SqlParameter[18];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "UpdateStoreLocatorBYStoreLocatorID");
                sqlPara[1] = new SqlParameter("@StoreLocatorTitle", StoreLocatorTitle);
                sqlPara[2] = new SqlParameter("@StorelocatorType", StorelocatorType);
                sqlPara[3] = new SqlParameter("@Address", Address);
                sqlPara[4] = new SqlParameter("@latitude", latitude);
                sqlPara[5] = new SqlParameter("@longitude", longitude);
                sqlPara[6] = new SqlParameter("@StateID", StateID);
                sqlPara[7] = new SqlParameter("@CityID", CityID);
                sqlPara[8] = new SqlParameter("@LocationID", LocationID);
                sqlPara[9] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlPara[10] = new SqlParameter("@UpdatedBy", Updatedby);
                sqlPara[11] = new SqlParameter("@UpdatedOn", Updatedon);
                sqlPara[12] = new SqlParameter("@StoreLocatorID", StoreLocatorID);
                sqlPara[13] = new SqlParameter("@StorelocatorPhone", StorelocatorPhone);
                sqlPara[14] = new SqlParameter("@StorelocatorEmail", StorelocatorEmail);
                sqlPara[15] = new SqlParameter("@MapLink", MapLink);
                sqlPara[16] = new SqlParameter("@FSSAI", FSSAI);
                sqlPara[17] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStoreLocatorBYStoreLocatorID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        public int DeletStoreLocatorByStoreLocatorID()
        {
            SqlParameter[] sqlPara = new SqlParameter[2];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "DeletStoreLocatorByStoreLocatorID");
                sqlPara[1] = new SqlParameter("@StoreLocatorID", StoreLocatorID);
                return ObjSql.ExcuteProce("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletStoreLocatorByStoreLocatorID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Returns a DataSet for the filters held in StateID, CityID, StorelocatorType and
        /// SearchkeyWord, or null after a published error. Filters left unset go out as 0 or empty
        /// text, and the procedure decides how to treat them.
        /// </summary>
        public DataSet SelectAllStoreLocatorDetails()
        {
            SqlParameter[] sqlPara = new SqlParameter[5];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectAllStoreLocatorDetails");
                sqlPara[1] = new SqlParameter("@StateID", StateID);
                sqlPara[2] = new SqlParameter("@CityID", CityID);
                sqlPara[3] = new SqlParameter("@StorelocatorType", StorelocatorType);
                sqlPara[4] = new SqlParameter("@SearchkeyWord", SearchkeyWord);
                return ObjSql.GetDsetProc("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllStoreLocatorDetails()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }

            // Only reached after the catch block, since a successful call returns from inside try.
            return null;


        }

        /// <summary>
        /// Changes just one row's display order. Only StoreLocatorID and DisplayOrder need setting;
        /// the other properties are not sent.
        /// </summary>
        public int UpdateStoreLocatorDisplayOrder()
        {
            SqlParameter[] sqlPara = new SqlParameter[3];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "UpdateStoreLocatorDisplayOrder");
                sqlPara[1] = new SqlParameter("@StoreLocatorID", StoreLocatorID);
                sqlPara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_Storelocator", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStoreLocatorDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends only the action and returns ExcuteProce's integer result, the same helper call the
        /// insert and delete use. 0 also comes back after a published error.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] sqlPara = new SqlParameter[1];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_Storelocator", sqlPara);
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

        #endregion

    }

}
