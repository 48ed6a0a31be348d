/*
 * Saves, lists and removes wishlist entries through the Mst_Sp_CustomerWishList stored procedure,
 * and the @Action value selects each operation. Callers set CustomerID and, depending on the
 * method, WishListType, WishListID or CustomerWishListID before calling. The method reads those
 * properties into a new SqlParameter array and passes it to ObjSql. Each method logs any caught
 * exception through ObjEx, returns 0 or null instead, and calls ObjSql.Disconnect in its finally
 * block.
 */
namespace Component
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI.WebControls;

    public class CustomerWishlist
    {
        #region variables

        private int _customerWishListID;
        private int _customerID;
        /// <summary>
        /// WishListType starts as an empty string, so the methods that send it pass an empty string
        /// when the caller has not set it.
        /// </summary>
        private string _wishListType=string.Empty;
        private int _wishListID;
        /// <summary>
        /// PostedDate and UpdatedOn both default to the UTC time at which the object was created.
        /// </summary>
        private DateTime _postedDate = DateTime.UtcNow;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _updatedBy=string.Empty;  
        

         Utility.Connect ObjSql = new Utility.Connect();
         Utility.CommanFunction ObjComm = new Utility.CommanFunction();
         Utility.ManageException ObjEx = new Utility.ManageException();

        #endregion
        #region Constructor
        public CustomerWishlist()
        {
        }

        #endregion

        #region properties
        public int CustomerWishListID
        {
            set { _customerWishListID = value; }
            get { return _customerWishListID; }
        }

        public int CustomerID
        {
            set { _customerID = value; }
            get { return _customerID; }
        }
        public string WishListType
        {
            set { _wishListType = value; }
            get { return _wishListType; }
        }

        public int WishListID
        {
            set { _wishListID = value; }
            get { return _wishListID; }
        }
        public DateTime PostedDate
        {
            set { _postedDate = value; }
            get { return _postedDate; }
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

        #region Methods

        /// <summary>
        /// Sends CustomerID, WishListType and WishListID with the save action and returns the int
        /// from ExcuteProce, or 0 after a caught exception. The save, the matching delete and the
        /// three-value select all send these same three values, so all three must be set.
        /// </summary>
        public int SaveNewProductOfWishlistCustomerIDWise()
        {
            SqlParameter[] P = new SqlParameter[4];
            try
            {
                P[0] = new SqlParameter("@Action", "SaveNewProductOfWishlistCustomerIDWise");
                P[1] = new SqlParameter("@CustomerID", CustomerID);
                P[2] = new SqlParameter("@WishListType", WishListType);
                P[3] = new SqlParameter("@WishListID", WishListID);

                return ObjSql.ExcuteProce("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewCustomerData()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }


        /// <summary>
        /// Deletes by the same three values the save sends, not by CustomerWishListID. It returns
        /// the int from ExcuteProce, or 0 after a caught exception.
        /// </summary>
        public int DeleteCustomerWishlistByWishListIDAndCustomerID()
        {
            SqlParameter[] P = new SqlParameter[4];
            try
            {
                P[0] = new SqlParameter("@Action", "DeleteCustomerWishlistByWishListIDAndCustomerID");
                P[1] = new SqlParameter("@CustomerID", CustomerID);
                P[2] = new SqlParameter("@WishListType", WishListType);
                P[3] = new SqlParameter("@WishListID", WishListID);

                return ObjSql.ExcuteProce("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure DeleteCustomerWishlistByWishListIDAndCustomerID()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Returns the DataSet from GetDsetProc for the three-value lookup of CustomerID,
        /// WishListType and WishListID, or null after a caught exception.
        /// </summary>
        public DataSet SelectCustomerWishlistByCustomerIDAndWishListID()
        {
            SqlParameter[] P = new SqlParameter[4];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectCustomerWishlistByCustomerIDAndWishListID");
                P[1] = new SqlParameter("@CustomerID", CustomerID);
                P[2] = new SqlParameter("@WishListType", WishListType);
                P[3] = new SqlParameter("@WishListID", WishListID);

                return ObjSql.GetDsetProc("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerWishlistByCustomerIDAndWishListID()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;
        }

        /// <summary>
        /// Only CustomerID is sent, so any WishListType or WishListID set on this object has no
        /// effect on this call.
        /// </summary>
        public DataSet SelectAllWishlistDataByCustomerID()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectAllWishlistDataByCustomerID");
                P[1] = new SqlParameter("@CustomerID", CustomerID);

                return ObjSql.GetDsetProc("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllWishlistDataByCustomerID()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;
        }

        /// <summary>
        /// Sends only the AllWishlistRecordsandUserIntrest action with no customer value, and
        /// returns null after a caught exception.
        /// </summary>
        public DataSet SelectAllWishlistData()
        {
            SqlParameter[] P = new SqlParameter[1];
            try
            {
                P[0] = new SqlParameter("@Action", "AllWishlistRecordsandUserIntrest");
               

                return ObjSql.GetDsetProc("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllWishlistData", Ex);
            }
            finally
            {
                ObjSql.Disconnect();
                

            }
            return null;
        }

        public DataSet SelectAllWishlistDataCust()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "AllWishlistRecordsandUserIntrest");
                P[1] = new SqlParameter("@CustomerID", CustomerID);

                return ObjSql.GetDsetProc("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllWishlistData", Ex);
            }
            finally
            {
                ObjSql.Disconnect();


            }
            return null;
        }

        /// <summary>
        /// Deletes by CustomerWishListID and also sends CustomerID, so both must be set before the
        /// call. It returns the int from ExcuteProce, or 0 after a caught exception.
        /// </summary>
        public int DeleteCustomerWishlistByCustomerWishListIDForFrontEnd()
        {
            SqlParameter[] P = new SqlParameter[3];
            try
            {
                P[0] = new SqlParameter("@Action", "DeleteCustomerWishlistByCustomerWishListIDForFrontEnd");
                P[1] = new SqlParameter("@CustomerWishListID", CustomerWishListID);
                P[2] = new SqlParameter("@CustomerID", CustomerID);

                return ObjSql.ExcuteProce("Mst_Sp_CustomerWishList", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure DeleteCustomerWishlistByCustomerWishListIDForFrontEnd()", Ex);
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
