/*
 * Wraps each customer-order operation around one stored procedure, Mst_Sp_CustomerOrder, and the
 * @Action parameter picks the operation. A caller sets the properties a method needs and then
 * calls it. The method copies the current property values into a new SqlParameter array, passes
 * the array to the ObjSql helper and returns that helper's result. Each method catches any
 * exception, hands it to ObjEx.PublishError, and returns 0 or null instead of throwing. Between
 * calls the object keeps only its properties and its three helper instances, so one instance can
 * be reused by resetting the properties.
 */
namespace Component
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI.WebControls;

    public class CustomerOrder
    {
        #region variables

        private int _CustomerOrderID;
        private int _OrderNo;
        /// <summary>
        /// OrderDate starts as the UTC time at which the object was created, so
        /// SaveNewOrderOfCustomer sends that time unless the caller sets OrderDate first.
        /// </summary>
        private DateTime _OrderDate = DateTime.UtcNow;
        private int _CustomerID;
        /// <summary>
        /// String fields start as string.Empty, so any string property the caller leaves unset goes
        /// to the procedure as an empty string rather than null.
        /// </summary>
        private string _CustomerName=string.Empty;
        private string _CustomerMobileNo=string.Empty;
        private string _CustomerEmailID = string.Empty;
        private string _CustomerCompanyName=string.Empty;
        private string _CustomerAddress=string.Empty;
        private string _CustomerState = string.Empty;
        private string _CustomerGSTNo=string.Empty;
        private int _BestSellingReportID;
        private string _BestSellingReportTitle = string.Empty;
        private string _BestSellingReportCategoryName = string.Empty;
        /// <summary>
        /// The totals are ints, so a fractional amount such as a GST of 18.5 cannot be held and
        /// must be converted to an int before it is assigned.
        /// </summary>
        private int _OrderTotalMRP;
        private int _OrderTotalGST;
        private int _OrderTotalPayable;
        private string _PaymentOption=string.Empty;
        private string _TransactionID=string.Empty;
        private string _InvoiceNo = string.Empty;
        private string _TransactionStatus=string.Empty;
        /// <summary>
        /// UpdatedOn also defaults to the creation time in UTC, and
        /// UpdateCustomerOnlinePaymentStatus sends that value unless it is replaced.
        /// </summary>
        private DateTime _UpdatedOn = DateTime.UtcNow;
        private string _UpdatedBy=string.Empty;


        /// <summary>
        /// These helpers belong to this instance and all its methods share them. Every method
        /// except ExportEmailIDsintoExcel calls ObjSql.Disconnect in its finally block after its
        /// call.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();

        #endregion
        #region Constructor
        public CustomerOrder()
        {
        }

        #endregion

        #region properties
        public int CustomerOrderID
        {
            set { _CustomerOrderID = value; }
            get { return _CustomerOrderID; }
        }

        public int OrderNo
        {
            set { _OrderNo = value; }
            get { return _OrderNo; }
        }
        
        public DateTime OrderDate
        {
            set { _OrderDate = value; }
            get { return _OrderDate; }
        }

        public int CustomerID
        {
            set { _CustomerID = value; }
            get { return _CustomerID; }
        }
        public string CustomerName
        {
            set { _CustomerName = value; }
            get { return _CustomerName; }
        }

        public string CustomerMobileNo
        {
            set { _CustomerMobileNo = value; }
            get { return _CustomerMobileNo; }
        }
        public string CustomerEmailID
        {
            set { _CustomerEmailID = value; }
            get { return _CustomerEmailID; }
        }

        public string CustomerCompanyName
        {
            set { _CustomerCompanyName = value; }
            get { return _CustomerCompanyName; }
        }

        public string CustomerAddress
        {
            set { _CustomerAddress = value; }
            get { return _CustomerAddress; }
        }
        public string CustomerState
        {
            set { _CustomerState = value; }
            get { return _CustomerState; }
        }

        public string CustomerGSTNo
        {
            set { _CustomerGSTNo = value; }
            get { return _CustomerGSTNo; }
        }

        public int BestSellingReportID
        {
            set { _BestSellingReportID = value; }
            get { return _BestSellingReportID; }
        }

        public string BestSellingReportTitle
        {
            set { _BestSellingReportTitle = value; }
            get { return _BestSellingReportTitle; }
        }
        public string BestSellingReportCategoryName
        {
            set { _BestSellingReportCategoryName = value; }
            get { return _BestSellingReportCategoryName; }
        }

        public int OrderTotalMRP
        {
            set { _OrderTotalMRP = value; }
            get { return _OrderTotalMRP; }
        }
        public int OrderTotalGST
        {
            set { _OrderTotalGST = value; }
            get { return _OrderTotalGST; }
        }
        public int OrderTotalPayable
        {
            set { _OrderTotalPayable = value; }
            get { return _OrderTotalPayable; }
        }

        public string PaymentOption
        {
            set { _PaymentOption = value; }
            get { return _PaymentOption; }
        }

        public string TransactionID
        {
            set { _TransactionID = value; }
            get { return _TransactionID; }
        }

        public string InvoiceNo
        {
            set { _InvoiceNo = value; }
            get { return _InvoiceNo; }
        }

        public string TransactionStatus
        {
            set { _TransactionStatus = value; }
            get { return _TransactionStatus; }
        }
  
        public string UpdatedBy
        {
            set { _UpdatedBy = value; }
            get { return _UpdatedBy; }
        }

        public DateTime UpdatedOn
        {
            set { _UpdatedOn = value; }
            get { return _UpdatedOn; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends UpdatedBy, OrderNo and TransactionStatus with the SelectAllCustomerOrderDetails
        /// action and returns the DataSet from GetDsetProc. After a caught exception it returns
        /// null, so callers must check for null before using the result.
        /// </summary>
        public DataSet SelectAllOrderNoData()
        {
            SqlParameter[] P = new SqlParameter[4];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectAllCustomerOrderDetails");
                P[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                P[2] = new SqlParameter("@OrderNo", OrderNo);
                P[3] = new SqlParameter("@TransactionStatus", TransactionStatus);


                // The return expression is evaluated before the finally block runs, so Disconnect
                // is called only after GetDsetProc has produced the DataSet.
                return ObjSql.GetDsetProc("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllCustomerOrderDetails()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;
        }

       
        /// <summary>
        /// Sends the same three parameters as SelectAllOrderNoData with the ExportEmailIDsintoExcel
        /// action. The call goes through GetDsetProc1 instead of GetDsetProc, and null is returned
        /// after a caught exception.
        /// </summary>
        public DataSet ExportEmailIDsintoExcel()
        {
            SqlParameter[] P = new SqlParameter[4];
            try
            {
                P[0] = new SqlParameter("@Action", "ExportEmailIDsintoExcel");
                P[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                P[2] = new SqlParameter("@OrderNo", OrderNo);
                P[3] = new SqlParameter("@TransactionStatus", TransactionStatus);


                return ObjSql.GetDsetProc1("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure BindEmailIDsintoExcel()", Ex);
            }
            finally
            {
                // This finally block only clears the local array reference and does not call
                // ObjSql.Disconnect.
                P = null;

            }
            return null;
        }


        /// <summary>
        /// Sends only the SaveNewOrderNo action with no order fields and returns the int from
        /// ExcuteProce. After a caught exception it also returns 0, so a caller cannot tell that
        /// case from a genuine result of 0.
        /// </summary>
        public int GetLatestOrderNo()
        {
            SqlParameter[] P = new SqlParameter[1];
            try
            {
                P[0] = new SqlParameter("@Action", "SaveNewOrderNo");


                return ObjSql.ExcuteProce("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure GetLatestOrderNo()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Sends the action plus seventeen order fields read from the properties, and returns the
        /// int from ExcuteProce, or 0 after a caught exception. CustomerOrderID, TransactionID,
        /// InvoiceNo, TransactionStatus, UpdatedBy and UpdatedOn are not part of this call.
        /// </summary>
        public int SaveNewOrderOfCustomer()
        {
            SqlParameter[] P = new SqlParameter[18];
            try
            {
                P[0] = new SqlParameter("@Action", "SaveNewOrderOfCustomer");
                P[1] = new SqlParameter("@OrderNo", OrderNo);
                P[2] = new SqlParameter("@OrderDate", OrderDate);

                P[3] = new SqlParameter("@CustomerID", CustomerID);
                P[4] = new SqlParameter("@CustomerName", CustomerName);
                P[5] = new SqlParameter("@CustomerMobileNo", CustomerMobileNo);
                P[6] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                P[7] = new SqlParameter("@CustomerCompanyName", CustomerCompanyName);
                P[8] = new SqlParameter("@CustomerAddress", CustomerAddress);
                P[9] = new SqlParameter("@CustomerState", CustomerState);
                P[10] = new SqlParameter("@CustomerGSTNo", CustomerGSTNo);

                P[11] = new SqlParameter("@BestSellingReportID", BestSellingReportID);
                P[12] = new SqlParameter("@BestSellingReportTitle", BestSellingReportTitle);
                P[13] = new SqlParameter("@BestSellingReportCategoryName", BestSellingReportCategoryName);
                P[14] = new SqlParameter("@OrderTotalMRP", OrderTotalMRP);
                P[15] = new SqlParameter("@OrderTotalGST", OrderTotalGST);
                P[16] = new SqlParameter("@OrderTotalPayable", OrderTotalPayable);

                P[17] = new SqlParameter("@PaymentOption", PaymentOption);

                return ObjSql.ExcuteProce("Mst_Sp_CustomerOrder", P);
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
        /// Sends OrderNo together with TransactionID, TransactionStatus, UpdatedBy, InvoiceNo and
        /// UpdatedOn. No CustomerOrderID is sent, so OrderNo must be set before the call; the int
        /// from ExcuteProce is returned, or 0 after a caught exception.
        /// </summary>
        public int UpdateCustomerOnlinePaymentStatus()
        {
            SqlParameter[] P = new SqlParameter[7];
            try
            {
                P[0] = new SqlParameter("@Action", "UpdateCustomerOnlinePaymentStatus");
                P[1] = new SqlParameter("@OrderNo", OrderNo);
                P[2] = new SqlParameter("@TransactionID", TransactionID);
                P[3] = new SqlParameter("@TransactionStatus", TransactionStatus);
                P[4] = new SqlParameter("@UpdatedBy", UpdatedBy);
                P[5] = new SqlParameter("@InvoiceNo", InvoiceNo);
                P[6] = new SqlParameter("@UpdatedOn", UpdatedOn);

              

                return ObjSql.ExcuteProce("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure UpdateCustomerOnlinePaymentStatus()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Returns the SqlDataReader from GetDatareaderProc for the SelectOrderDetailsByOrderNo
        /// action, with OrderNo as its only input. After a caught exception it returns null, so
        /// callers must check for null before reading.
        /// </summary>
        public SqlDataReader SelectOrderDetailsByOrderNo()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectOrderDetailsByOrderNo");
                P[1] = new SqlParameter("@OrderNo", OrderNo);


                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectOrderDetailsByOrderNo()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;
        }

        /// <summary>
        /// Works like SelectOrderDetailsByOrderNo, with OrderNo as the only input, but uses the
        /// SelectCustomerAndBillingMobileNoOrEmailByOrderNo action. It returns null after a caught
        /// exception.
        /// </summary>
        public SqlDataReader SelectCustomerAndBillingMobileNoOrEmailByOrderNo()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectCustomerAndBillingMobileNoOrEmailByOrderNo");
                P[1] = new SqlParameter("@OrderNo", OrderNo);


                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerOrder", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerAndBillingMobileNoOrEmailByOrderNo()", Ex);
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
