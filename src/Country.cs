/*
 * Holds one country's fields and runs the country list's reads and writes through the
 * Mst_Sp_CountryData stored procedure, with the @Action parameter naming each operation. A caller
 * sets the properties a call needs, such as CountryID for a load, update or delete, and then calls
 * one method. Admin listings bind into a GridView and drop-downs into a DropDownList; a single
 * country comes back as a SqlDataReader, the front-end list as a DataSet and writes as an int.
 * Every method reports errors through ManageException and calls Disconnect in its finally block.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using Utility;
using System.Web.UI.WebControls;

namespace Component
{
    public class Country
    {
        #region Declarations

        private int _countryID;
        private int _activeStatus;

        private Connect ObjSql = new Connect();
        private CommanFunction ObjComm = new CommanFunction();
        private ManageException ObjEx = new ManageException();

        /// <summary>
        /// Strings start empty, and UpdatedOn starts at the UTC time the object is built. Unset
        /// properties therefore go out as empty strings, and an update sends that construction time
        /// unless UpdatedOn is assigned.
        /// </summary>
        private string _countryName = string.Empty;
        private string _countryAlias = string.Empty;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _CountryCode = string.Empty;
        private string _CountryCodeOfPhoe = string.Empty;
        #endregion

        #region Property

        public string CountryCodeOfPhoe
        {
            get
            {
                return _CountryCodeOfPhoe;
            }
            set
            {
                _CountryCodeOfPhoe = value;
            }
        }

        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                _CountryCode = value;
            }
        }
        public int CountryID
        {
            get { return _countryID; }
            set { _countryID = value; }
        }
        public string CountryName
        {
            get { return _countryName; }
            set { _countryName = value; }
        }
        public string CountryAlias
        {
            get { return _countryAlias; }
            set { _countryAlias = value; }
        }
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

        #endregion

        #region Method

        /// <summary>
        /// Fills the admin grid through GdBind_SNO; UpdatedBy is the only value sent with the
        /// action.
        /// </summary>
        public void SelectAllCountry(GridView CountryGrid)
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllCountry");
                Params[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(CountryGrid, "Mst_Sp_CountryData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllCountry()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Binds the list with the CountryName column as each item's text and the CountryID column
        /// as its value; the column names passed to DdBing are those literals. The action here is
        /// SelectCountryForDD, unlike SelectAllActiveCountryForDD further down, which binds the
        /// same columns.
        /// </summary>
        public void BindDdCountry(DropDownList DdCountry, string CountryName, string CountryID)
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectCountryForDD");
                ObjSql.DdBing(DdCountry, "Mst_Sp_CountryData", "CountryName", "CountryID", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdCountry()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Loads one country by the CountryID property, which must be set first; the reader goes
        /// back to the caller.
        /// </summary>
        public SqlDataReader SelectCountryByCountryID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectCountryByCountryID");
                Params[1] = new SqlParameter("@CountryID", CountryID);
                return ObjSql.GetDatareaderProc("Mst_Sp_CountryData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCountryByCountryID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Adds a country from CountryName, CountryAlias and ActiveStatus only; CountryID,
        /// UpdatedBy and UpdatedOn are not sent.
        /// </summary>
        public int SaveCountry()
        {
            // Four slots, indices 0 to 3. The size must grow with any new parameter, or the
            // assignment throws IndexOutOfRangeException.
            SqlParameter[] Params = new SqlParameter[4];
            try
            {
                Params[0] = new SqlParameter("@Action", "SaveCountry");
                Params[1] = new SqlParameter("@CountryName", CountryName);
                Params[2] = new SqlParameter("@CountryAlias", CountryAlias);
                Params[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                return ObjSql.ExcuteProce("Mst_Sp_CountryData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveCountry()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends every editable field along with CountryID, so load the country first and change
        /// only what is needed; unset properties go out as 0 or empty strings.
        /// </summary>
        public int UpdateCountry()
        {
            SqlParameter[] Params = new SqlParameter[7];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateCountry");
                Params[1] = new SqlParameter("@CountryID", CountryID);
                Params[2] = new SqlParameter("@CountryName", CountryName);
                Params[3] = new SqlParameter("@CountryAlias", CountryAlias);
                Params[4] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[5] = new SqlParameter("@Updatedby", UpdatedBy);
                Params[6] = new SqlParameter("@Updatedon", UpdatedOn);
                return ObjSql.ExcuteProce("Mst_Sp_CountryData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateCountry()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Deletes by CountryID alone; if the property is never set, the default 0 is sent as is.
        /// </summary>
        public int DeleteCountryByID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "DeleteCountryByID");
                Params[1] = new SqlParameter("@CountryID", CountryID);
                return ObjSql.ExcuteProce("Mst_Sp_CountryData", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteCountryByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Same binding as BindDdCountry, with CountryName as text and CountryID as value, but
        /// under the SelectAllActiveCountryForDD action.
        /// </summary>
        public void SelectAllActiveCountryForDD(DropDownList DdCountry, string CountryName, string CountryID)
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllActiveCountryForDD");
                ObjSql.DdBing(DdCountry, "Mst_Sp_CountryData", "CountryName", "CountryID", Params);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveCountryForDD()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }


        /// <summary>
        /// Returns the front-end country list as a DataSet. No property is sent, so the result
        /// doesn't depend on this object's state.
        /// </summary>
        public DataSet SelectAllActiveCountryForFrontEnd()
        {
            SqlParameter[] parmListing = new SqlParameter[1];
            try
            {
                parmListing[0] = new SqlParameter("@Action", "SelectAllActiveCountryForFrontEnd");

                return ObjSql.GetDsetProc("Mst_Sp_CountryData", parmListing);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveCountryForFrontEnd()", ex);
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
