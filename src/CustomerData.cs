/*
 * Holds one customer's fields as settable properties and runs every customer database operation
 * through the single stored procedure Mst_Sp_CustomerData, using an @Action value to choose the
 * operation. A caller first sets the properties that a method reads and then calls the method. The
 * method copies those values into a fixed-size SqlParameter array and passes it to a helper on the
 * shared ObjSql instance. Depending on the method, that helper binds a grid or drop-down, returns
 * a DataSet or SqlDataReader, or executes the procedure and returns an int. Each method catches
 * its own exceptions, passes them to ObjEx.PublishError, and then returns 0 or null, or simply
 * ends if it is void. All but one method call ObjSql.Disconnect in a finally block, so it runs
 * whether the call succeeded or failed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace Component
{
    /// <summary>
    /// Instances are mutable and keep their values between calls. A value set for one call is still
    /// set for the next, so reusing an object sends the earlier values unless they are overwritten
    /// first.
    /// </summary>
    public class CustomerData
    {
        /// <summary>
        /// Does nothing. Defaults come from the field initializers: strings start empty, ints start
        /// at 0, and both dates hold the UTC time at which the object was built.
        /// </summary>
        public CustomerData()
        { 
        }

        #region Properties
        int _customerID = 0;
        public int CustomerID
        {
            get
            {
                return _customerID;
            }
            set
            {
                _customerID = value;
            }
        }

        string _CustomerRegisterBy = string.Empty;
        public string CustomerRegisterBy
        {
            get
            {
                return _CustomerRegisterBy;
            }
            set
            {
                _CustomerRegisterBy = value;
            }
        }

        /// <summary>
        /// Sent by the signup, both update methods and the Ajax list read. An unset name goes out
        /// as an empty string, not as database NULL.
        /// </summary>
        string _customerName = string.Empty;
        public string CustomerName
        {
            get
            {
                return _customerName;
            }
            set
            {
                _customerName = value;
            }
        }

        string _customerMobileNo = string.Empty;
        public string CustomerMobileNo
        {
            get
            {
                return _customerMobileNo;
            }
            set
            {
                _customerMobileNo = value;
            }
        }

        /// <summary>
        /// FeedBack and CustomerGrade are read only by DeleteCustomerByCustomerID, which sends them
        /// together with CustomerID.
        /// </summary>
        string _feedback = string.Empty;
        public string FeedBack
        {
            get
            {
                return _feedback;
            }
            set
            {
                _feedback = value;
            }
        }

        string _customerGrade = string.Empty;
        public string CustomerGrade
        {
            get
            {
                return _customerGrade;
            }
            set
            {
                _customerGrade = value;
            }
        }

        string _customerEmailID = string.Empty;
        public string CustomerEmailID
        {
            get
            {
                return _customerEmailID;
            }
            set
            {
                _customerEmailID = value;
            }
        }

        /// <summary>
        /// Sent to the procedure exactly as set by the login lookup, the signup and the admin
        /// update. Nothing in this class transforms the value before it goes out.
        /// </summary>
        string _customerPassword = string.Empty;
        public string CustomerPassword
        {
            get
            {
                return _customerPassword;
            }
            set
            {
                _customerPassword = value;
            }
        }

        string _customerNewPassword = string.Empty;
        public string CustomerNewPassword
        {
            get
            {
                return _customerNewPassword;
            }
            set
            {
                _customerNewPassword = value;
            }
        }

        string _customerDP = string.Empty;
        public string CustomerDP
        {
            get
            {
                return _customerDP;
            }
            set
            {
                _customerDP = value;
            }
        }

        string _customerGender = string.Empty;
        public string CustomerGender
        {
            get
            {
                return _customerGender;
            }
            set
            {
                _customerGender = value;
            }
        }

        string _billingAddress = string.Empty;
        public string BillingAddress
        {
            get
            {
                return _billingAddress;
            }
            set
            {
                _billingAddress = value;
            }
        }

        int _stateID = 0;
        public int StateID
        {
            get
            {
                return _stateID;
            }
            set
            {
                _stateID = value;
            }
        }

        int _cityID = 0;
        public int CityID
        {
            get
            {
                return _cityID;
            }
            set
            {
                _cityID = value;
            }
        }

        int _locationID = 0;
        public int LocationID
        {
            get
            {
                return _locationID;
            }
            set
            {
                _locationID = value;
            }
        }

        string _fBID = string.Empty;
        public string FBID
        {
            get
            {
                return _fBID;
            }
            set
            {
                _fBID = value;
            }
        }

        string _twitterID = string.Empty;
        public string TwitterID
        {
            get
            {
                return _twitterID;
            }
            set
            {
                _twitterID = value;
            }
        }

        int _activeStatus = 0;
        public int ActiveStatus
        {
            get
            {
                return _activeStatus;
            }
            set
            {
                _activeStatus = value;
            }
        }

        /// <summary>
        /// Captured once, in UTC, when the object is constructed. SaveNewUserSignupData sends this
        /// stored value. For example, an object created at 10:00:00 UTC and saved at 10:05:00 UTC
        /// records 10:00:00 unless the caller assigns the property again.
        /// </summary>
        DateTime _registrationDate = DateTime.UtcNow;
        public DateTime RegistrationDate
        {
            get
            {
                return _registrationDate;
            }
            set
            {
                _registrationDate = value;
            }
        }

        string _updatedBy = string.Empty;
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


        /// <summary>
        /// Like RegistrationDate, this holds the UTC time of construction, not the time of the
        /// update. Both update methods send whatever is stored here.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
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

        string _customerSearchKeywords = string.Empty;
        public string CustomerSearchKeywords
        {
            get
            {
                return _customerSearchKeywords;
            }
            set
            {
                _customerSearchKeywords = value;
            }
        }

        string _GoogleID = string.Empty;
        public string GoogleID
        {
            get
            {
                return _GoogleID;
            }
            set
            {
                _GoogleID = value;
            }
        }


        /// <summary>
        /// Read only by SelectAllDataCustomerDataBYAjax. It stays 0 until the caller chooses
        /// another page.
        /// </summary>
        int _PageIndex = 0;
        public int PageIndex
        {
            get
            {
                return _PageIndex;
            }
            set
            {
                _PageIndex = value;
            }
        }
        #endregion


        #region Object

        /// <summary>
        /// Each CustomerData instance gets its own helper objects. Every method in the class goes
        /// through this one ObjSql, and every method except SelectAllDataCustomerDataBYAjax closes
        /// it with Disconnect in a finally block.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();
         
        #endregion


        string _WhereIDData = string.Empty;
        public string WhereIDData
        {
            get
            {
                return _WhereIDData;
            }
            set
            {
                _WhereIDData = value;
            }
        }

        string _WhereActiveStatus = string.Empty;
        public string WhereActiveStatus
        {
            get
            {
                return _WhereActiveStatus;
            }
            set
            {
                _WhereActiveStatus = value;
            }
        }



        string _CustomerGSTNo = string.Empty;
        public string CustomerGSTNo
        {
            get
            {
                return _CustomerGSTNo;
            }
            set
            {
                _CustomerGSTNo = value;
            }
        }



        /// <summary>
        /// Designation, company and city are sent by the signup and by both update methods.
        /// </summary>
        string _CustomerDesignation = string.Empty;
        public string CustomerDesignation
        {
            get
            {
                return _CustomerDesignation;
            }
            set
            {
                _CustomerDesignation = value;
            }
        }

        string _CustomerCompany = string.Empty;
        public string CustomerCompany
        {
            get
            {
                return _CustomerCompany;
            }
            set
            {
                _CustomerCompany = value;
            }
        }



        string _CustomerCity = string.Empty;
        public string CustomerCity
        {
            get
            {
                return _CustomerCity;
            }
            set
            {
                _CustomerCity = value;
            }
        }



        string _CustomerModeOfCommunication = string.Empty;
        public string CustomerModeOfCommunication
        {
            get
            {
                return _CustomerModeOfCommunication;
            }
            set
            {
                _CustomerModeOfCommunication = value;
            }
        }
     
        #region Methods
        public void SelectAllCustomerData(System.Web.UI.WebControls.GridView GvCustomer)
        {
            SqlParameter[] arr = new SqlParameter[2];
            try
            {
                arr[0] = new SqlParameter("@Action", "SelectAllCustomerData");
                arr[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                
                // The grid is filled inside ObjSql. No data passes back through this class.
                ObjSql.GdBind_SNO(GvCustomer, "Mst_Sp_CustomerData", arr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure SelectAllLocation()", ex);
            }
            finally
            {
                // Runs after the grid has been bound or after the error has been logged, so the
                // connection helper is released on both paths.
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Returns one page of customers as a DataSet. It sends UpdatedBy, CustomerName and
        /// PageIndex, and the procedure decides how the page is formed from them.
        /// </summary>
        public DataSet SelectAllDataCustomerDataBYAjax()
        {
            SqlParameter[] arr = new SqlParameter[4];
            try
            {
                arr[0] = new SqlParameter("@Action", "SelectAllDataCustomerDataBYAjax");
                arr[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                arr[2] = new SqlParameter("@CustomerName", CustomerName);
                arr[3] = new SqlParameter("@PageIndex", PageIndex);
                return ObjSql.GetDsetProc("Mst_Sp_CustomerData", arr);
            }
            catch (Exception ex)
            { 
                ObjEx.PublishError("Error in procedure SelectAllDataCustomerDataBYAjax()", ex);
            } 
            // Reached only after an exception has been logged, so null here means failure. This
            // method has no finally block and does not call ObjSql.Disconnect on either path.
            return null;

        }


        /// <summary>
        /// Changes the status of the rows named by WhereIDData to WhereActiveStatus. It returns the
        /// int from ExcuteProce.
        /// </summary>
        public int UpdateDataStatusByAjaxType()
        {
            SqlParameter[] arr = new SqlParameter[3];
            try
            {
                arr[0] = new SqlParameter("@Action", "UpdateDataStatusByAjaxType");
                arr[1] = new SqlParameter("@WhereIDData", WhereIDData);
                arr[2] = new SqlParameter("@WhereActiveStatus", WhereActiveStatus); 

                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", arr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateDataStatusByAjaxType()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after an exception has been logged. A caller cannot tell this 0 apart
            // from a 0 returned by ExcuteProce on success.
            return 0;
        }

        public int DeleteDataByAjaxType()
        {
            SqlParameter[] arr = new SqlParameter[2];
            try
            {
                arr[0] = new SqlParameter("@Action", "DeleteDataByAjaxType");
                arr[1] = new SqlParameter("@WhereIDData", WhereIDData); 
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", arr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteDataByAjaxType()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public void BindDdCustomerData(DropDownList DdCustomer, string CustomerName, string CustomerID)
        {         
            SqlParameter[] sqlprm = new SqlParameter[1];
            try
            {              
                sqlprm[0] = new SqlParameter("@Action", "SelectAllCustomerDataForDD");                
                ObjSql.DdBing(DdCustomer, "Mst_Sp_CustomerData", "CustomerName", "CustomerID", sqlprm);
            }
            catch(Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdCustomerData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Returns a reader for the customer identified by CustomerID. The caller receives null
        /// only when an exception was caught and logged.
        /// </summary>
        public SqlDataReader SelectCustomerByCustomerID()
        {
            SqlParameter[] customerarr = new SqlParameter[2];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "SelectCustomerByCustomerID");
                customerarr[1] = new SqlParameter("@CustomerID", CustomerID);
                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerByCustomerID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Admin-side update that fills 13 slots, indices 0 to 12. Unlike the front-end update, it
        /// also sends ActiveStatus and CustomerPassword. Adding a parameter requires enlarging the
        /// array as well, because a slot that is never assigned stays null.
        /// </summary>
        public int UpdateCustomerDataByCustomerIDAdmin()
        {
            SqlParameter[] customerarr = new SqlParameter[13];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "UpdateCustomerDataByCustomerIDAdmin");
                customerarr[1] = new SqlParameter("@CustomerID", CustomerID);
                customerarr[2] = new SqlParameter("@CustomerName", CustomerName);
                customerarr[3] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                customerarr[4] = new SqlParameter("@CustomerCompany", CustomerCompany);
                customerarr[5] = new SqlParameter("@CustomerCity", CustomerCity);
                customerarr[6] = new SqlParameter("@CustomerModeOfCommunication", CustomerModeOfCommunication);
                customerarr[7] = new SqlParameter("@CustomerDesignation", CustomerDesignation);
                customerarr[8] = new SqlParameter("@CustomerMobileNo", CustomerMobileNo);
                customerarr[9] = new SqlParameter("@ActiveStatus", ActiveStatus);
                customerarr[10] = new SqlParameter("@CustomerPassword", CustomerPassword);
                customerarr[11] = new SqlParameter("@UpdatedBy", UpdatedBy);
                customerarr[12] = new SqlParameter("@UpdatedOn", UpdatedOn);
                // The int returned by ExcuteProce is passed straight back to the caller. On an
                // exception, the method falls through to the return of 0 below.
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure UpdateCustomerDataByCustomerIDAdmin()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Runs the DeleteCustomerByCustomerID action for CustomerID, sending FeedBack and
        /// CustomerGrade with it in four slots.
        /// </summary>
        public int DeleteCustomerByCustomerID()
        {
            SqlParameter[] customerarr = new SqlParameter[4];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "DeleteCustomerByCustomerID");
                customerarr[1] = new SqlParameter("@FeedBack", FeedBack);
                customerarr[2] = new SqlParameter("@CustomerID", CustomerID);
                customerarr[3] = new SqlParameter("@CustomerGrade", CustomerGrade);
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure DeleteCustomerByCustomerID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Returns the DeleteCustomerByCustomerID export data as a DataSet keyed on UpdatedBy, or
        /// null if an exception was logged. Disconnect runs in the finally block after the DataSet
        /// has been obtained.
        /// </summary>
        public DataSet SelectAllExportCustomerData()
        {
            SqlParameter[] sqlprm = new SqlParameter[2];
            try
            {
                sqlprm[0] = new SqlParameter("@Action", "SelectAllExportCustomerData");
                sqlprm[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_CustomerData", sqlprm);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllExportCustomerData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        public void SelectTop5SelectAllCustomerData(System.Web.UI.WebControls.GridView GvCustomer)
        {
            SqlParameter[] arr = new SqlParameter[1];
            try
            {
                arr[0] = new SqlParameter("@Action", "SelectTop5SelectAllCustomerData"); 
                ObjSql.GdBind_SNO(GvCustomer, "Mst_Sp_CustomerData", arr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectTop5SelectAllCustomerData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }


        /// <summary>
        /// Inserts a new customer from twelve values. RegistrationDate and ActiveStatus are sent
        /// from whatever the object holds, which defaults to its construction time and 0 when the
        /// caller sets neither. The int from ExcuteProce is returned, and 0 is returned after a
        /// logged exception.
        /// </summary>
        public int SaveNewUserSignupData()
        {
            SqlParameter[] signcustomerarr = new SqlParameter[12];
            try
            {
                signcustomerarr[0] = new SqlParameter("@Action", "SaveNewUserSignupData");
                signcustomerarr[1] = new SqlParameter("@CustomerRegisterBy", CustomerRegisterBy);
                signcustomerarr[2] = new SqlParameter("@CustomerName", CustomerName);
                signcustomerarr[3] = new SqlParameter("@CustomerMobileNo", CustomerMobileNo);
                signcustomerarr[4] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                signcustomerarr[5] = new SqlParameter("@CustomerDesignation", CustomerDesignation);
                signcustomerarr[6] = new SqlParameter("@CustomerCompany", CustomerCompany);
                signcustomerarr[7] = new SqlParameter("@CustomerPassword", CustomerPassword);
                signcustomerarr[8] = new SqlParameter("@CustomerCity", CustomerCity);
                signcustomerarr[9] = new SqlParameter("@CustomerModeOfCommunication", CustomerModeOfCommunication);
                signcustomerarr[10] = new SqlParameter("@ActiveStatus", ActiveStatus);
                signcustomerarr[11] = new SqlParameter("@RegistrationDate", RegistrationDate);
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", signcustomerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UserSignupWithMobileNoOrEmailID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Looks up a customer by CustomerEmailID and CustomerPassword, both sent exactly as set.
        /// The result is returned as a reader, or null after a logged exception.
        /// </summary>
        public SqlDataReader SelectCustomerDataByCustomerEmailIDAndCustomerPassword()
        {
            SqlParameter[] customerarr = new SqlParameter[3];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "SelectCustomerDataByCustomerEmailIDAndCustomerPassword");
                customerarr[1] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                customerarr[2] = new SqlParameter("@CustomerPassword", CustomerPassword);
                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerDataByCustomerEmailIDAndCustomerPassword()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Sends only CustomerEmailID, so no other property affects which row comes back. The
        /// result is a reader, or null after a logged exception.
        /// </summary>
        public SqlDataReader SelectCustomerPasswordBCustomerEmailIDForForgetPasword()
        {
            SqlParameter[] customerarr = new SqlParameter[2];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "SelectCustomerPasswordBCustomerEmailIDForForgetPasword");
                customerarr[1] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerPasswordBCustomerEmailIDForForgetPasword()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Front-end read of one customer by CustomerID. It has the same null-on-exception rule as
        /// the other reader methods.
        /// </summary>
        public SqlDataReader SelectCustomerDataByCustomerIDForFront()
        {
            SqlParameter[] custarr = new SqlParameter[2];
            try
            {
                custarr[0] = new SqlParameter("@Action", "SelectCustomerDataByCustomerIDForFront");
                custarr[1] = new SqlParameter("@CustomerID", CustomerID);
                return ObjSql.GetDatareaderProc("Mst_Sp_CustomerData", custarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCustomerDataByCustomerIDForFront()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Front-end update that fills 11 slots, indices 0 to 10. Compared with the admin update it
        /// leaves out ActiveStatus and CustomerPassword, so those values are not sent even if they
        /// are set.
        /// </summary>
        public int UpdateCustomerDataByCustomerIDfromfrontend()
        {
            SqlParameter[] customerarr = new SqlParameter[11];
            try
            {
                customerarr[0] = new SqlParameter("@Action", "UpdateCustomerDataByCustomerIDfromfrontend");

                customerarr[1] = new SqlParameter("@CustomerID", CustomerID);
                customerarr[2] = new SqlParameter("@CustomerName", CustomerName);
                customerarr[3] = new SqlParameter("@CustomerEmailID", CustomerEmailID);
                customerarr[4] = new SqlParameter("@CustomerCompany", CustomerCompany);
                customerarr[5] = new SqlParameter("@CustomerCity", CustomerCity);
                customerarr[6] = new SqlParameter("@CustomerDesignation", CustomerDesignation);
                customerarr[7] = new SqlParameter("@CustomerModeOfCommunication", CustomerModeOfCommunication);
                customerarr[8] = new SqlParameter("@CustomerMobileNo", CustomerMobileNo);
                customerarr[9] = new SqlParameter("@UpdatedBy", UpdatedBy);
                customerarr[10] = new SqlParameter("@UpdatedOn", UpdatedOn);
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", customerarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure UpdateCustomerDataByCustomerIDfromfrontend()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Updates only the stored image value. It sends CustomerID, CustomerDP and UpdatedBy,
        /// returns the int from ExcuteProce, and returns 0 after a logged exception.
        /// </summary>
        public int UpdateCustomerProfileImageByCustomerID()
        {
            SqlParameter[] proimgarr = new SqlParameter[4];
            try
            {
                proimgarr[0] = new SqlParameter("@Action", "UpdateCustomerProfileImageByCustomerID");
                proimgarr[1] = new SqlParameter("@CustomerID", CustomerID);
                proimgarr[2] = new SqlParameter("@CustomerDP", CustomerDP);
                proimgarr[3] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_CustomerData", proimgarr);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateCustomerProfileImageByCustomerID()", ex);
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
