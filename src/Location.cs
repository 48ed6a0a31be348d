/*
 * Runs every location read and write through one stored procedure, Mst_Sp_location, and picks the
 * branch with the @Action parameter. Callers set the public properties first, because each method
 * reads the values its action needs from the instance rather than from its arguments. Each method
 * builds a fixed-size SqlParameter array and passes it to the Connect helper that matches the
 * result shape: grid, drop-down, reader, scalar, row result or DataSet. Any exception is passed to
 * ManageException and not rethrown. Most methods then call Disconnect in a finally block.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data; 
using Utility;

namespace Component
{
    /// <summary>
    /// Holds one location's values as properties and runs each action against them. An instance
    /// keeps its state between calls, so a value set for one call is sent again by any later method
    /// that reads that property.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// The IDs start at 0, so a method that sends CountryID, StateID, CityID or LocationID
        /// sends 0 for any of them the caller has not set.
        /// </summary>
        int _locationID, _countryID, _stateID, _cityID, _activeStatus;
        /// <summary>
        /// The string fields start as empty strings rather than null, so they stay non-null unless
        /// a caller assigns null.
        /// </summary>
        string _locationName = string.Empty, _locationPinCode = string.Empty, _locationAlias = string.Empty,_updatedBy = string.Empty;
        /// <summary>
        /// Takes the UTC time when the object is built. Only UpdateLocation sends it, so an object
        /// kept for a while sends that construction time unless UpdatedOn is set again.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
        /// <summary>
        /// Each Location owns its own Connect instance, and every method below goes through it.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        public Location() { }
        #region Properties
        public int LocationID
        {
            get { return _locationID; }
            set { _locationID = value; }
        }
        public string LocationName
        {
            get { return _locationName; }
            set { _locationName = value; }
        }
        public string LocationPinCode
        {
            get { return _locationPinCode; }
            set { _locationPinCode = value; }
        }
        public int CountryID
        {
            get { return _countryID; }
            set { _countryID = value; }
        }
        public int StateID
        {
            get { return _stateID; }
            set { _stateID = value; }
        }
        public int CityID
        {
            get { return _cityID; }
            set { _cityID = value; }
        }
        public string LocationAlias
        {
            get { return _locationAlias; }
            set { _locationAlias = value; }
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
        /// <summary>
        /// Lists locations into the grid under the current CountryID, StateID and CityID. It also
        /// sends UpdatedBy and LocationName, which may narrow the list. Failures are only
        /// published, so the caller gets no signal that binding failed.
        /// </summary>
        public void SelectAllLocation(GridView GvLocation)
        {
            SqlParameter[] param = new SqlParameter[6];
            try
            {
                // Index 0 always carries @Action. It is the value that tells Mst_Sp_location which
                // operation to run.
                param[0] = new SqlParameter("@Action", "SelectAllLocation");
                param[1] = new SqlParameter("@StateID", StateID);
                param[2] = new SqlParameter("@CityID", CityID);
                param[3] = new SqlParameter("@CountryID", CountryID);
                param[4] = new SqlParameter("@UpdatedBy", UpdatedBy);
                param[5] = new SqlParameter("@LocationName", LocationName);
                // GdBind_SNO gets the grid, the procedure name and the parameters. The array is
                // filled at every index, so no slot is left null.
                ObjSql.GdBind_SNO(GvLocation, "Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure SelectAllLocation()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }



        /// <summary>
        /// Fills the drop-down from the SelectLocationForDD action. The filter uses the instance's
        /// StateID, CityID and CountryID properties.
        /// </summary>
        public void BindDdLocation(DropDownList DdLocation, string LocationName, string LocationID)
        {
            SqlParameter[] param = new SqlParameter[4]; 
            try
            {
                param[0] = new SqlParameter("@Action", "SelectLocationForDD");
                param[1] = new SqlParameter("@StateID", StateID);
                param[2] = new SqlParameter("@CityID", CityID);
                param[3] = new SqlParameter("@CountryID", CountryID);
                // The literal column names are passed to DdBing: "LocationName" as the text field
                // and "LocationID" as the value field.
                ObjSql.DdBing(DdLocation, "Mst_Sp_location", "LocationName", "LocationID", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdLocation()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
        /// <summary>
        /// Fetches the single location whose ID is in the LocationID property and returns it as a
        /// SqlDataReader from GetDatareaderProc. The caller reads the columns the procedure
        /// returns.
        /// </summary>
        public SqlDataReader SelectLocationByLocationID()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectLocationByLocationID");
                param[1] = new SqlParameter("@LocationID", LocationID);
                return ObjSql.GetDatareaderProc("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectLocationByLocationID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        /// <summary>
        /// Inserts a location from the nine current property values and returns the int that
        /// ExcuteProce gives back. LocationID and UpdatedOn are not sent for this action.
        /// </summary>
        public int SaveLocation()
        {
            SqlParameter[] param = new SqlParameter[9];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveLocation");
                param[1] = new SqlParameter("@LocationName", LocationName);
                param[2] = new SqlParameter("@CountryID", CountryID);
                param[3] = new SqlParameter("@StateID", StateID);
                param[4] = new SqlParameter("@CityID", CityID);
                param[5] = new SqlParameter("@LocationAlias", LocationAlias);
                param[6] = new SqlParameter("@LocationPinCode", LocationPinCode);
                param[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[8] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // The caller receives ExcuteProce's return value directly; this method does not
                // interpret it.
                return ObjSql.ExcuteProce("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure SaveLocation()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Updates the row named by the LocationID property. It sends the same fields as
        /// SaveLocation, plus UpdatedOn, so LocationID must be set or 0 is sent.
        /// </summary>
        public int UpdateLocation()
        {
            SqlParameter[] param = new SqlParameter[11];
            try
            {
                param[0] = new SqlParameter("@Action", "UpdateLocation");
                param[1] = new SqlParameter("@LocationName", LocationName);
                param[2] = new SqlParameter("@CountryID", CountryID);
                param[3] = new SqlParameter("@StateID", StateID);
                param[4] = new SqlParameter("@CityID", CityID);
                param[5] = new SqlParameter("@LocationAlias", LocationAlias);
                param[6] = new SqlParameter("@ActiveStatus", ActiveStatus);
                param[7] = new SqlParameter("@LocationPinCode", LocationPinCode);
                param[8] = new SqlParameter("@UpdatedBy", UpdatedBy);
                param[9] = new SqlParameter("@UpdatedOn", UpdatedOn);
                // LocationID is the last parameter and the only one that identifies which row
                // changes. Every other value is overwritten from the properties.
                param[10] = new SqlParameter("@LocationID", LocationID);
                return ObjSql.ExcuteProce("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure UpdateLocation()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Deletes by the LocationID property and also sends UpdatedBy with the request. It returns
        /// ExcuteProce's int result.
        /// </summary>
        public int DeleteLocationByLocationID()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "DeleteLocationByLocationID");
                param[1] = new SqlParameter("@LocationID", LocationID);
                param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in Procedure DeleteLocation()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Reads the pin code for the LocationID property as a single value through GetScalarProc.
        /// </summary>
        public string SelectPincodeByLocationID()
        {
            // When the call throws, the method returns an empty string after the error is
            // published.
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectPincodeByLocationID");
                param[1] = new SqlParameter("@LocationID", LocationID);
                return ObjSql.GetScalarProc("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectPincodeByLocationID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return string.Empty;
        }
        public DataSet ExportEmailIDsintoExcel()
        {
            SqlParameter[] param = new SqlParameter[1];
            try
            {
                param[0] = new SqlParameter("@Action", "ExportEmailIDsintoExcel");
                // Unlike the other methods, this one does not call Disconnect.
                return ObjSql.GetDsetProc1("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindEmailIDsintoExcel()", ex);
            }
            finally
            {
                param = null;
            }
            return null;
        }
        /// <summary>
        /// Sends the same action and the same LocationID parameter as SelectPincodeByLocationID, so
        /// both methods give the same result for the same instance state. Errors are published
        /// under the same message text.
        /// </summary>
        public string SelectPincodeByLocationID1()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectPincodeByLocationID");
                param[1] = new SqlParameter("@LocationID", LocationID);
                return ObjSql.GetScalarProc("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectPincodeByLocationID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return string.Empty;
        }
        /// <summary>
        /// Fills the drop-down from the SelectAllActiveLocationForDD action. StateID and CityID
        /// come from the instance, and the text and value columns are the same literals as in
        /// BindDdLocation.
        /// </summary>
        public void SelectAllActiveLocationForDD(DropDownList DdLocation, string LocationName, string LocationID)
        {
            SqlParameter[] param = new SqlParameter[4];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllActiveLocationForDD");
                param[1] = new SqlParameter("@StateID", StateID);
                param[2] = new SqlParameter("@CityID", CityID);
                // @CountryID is the literal 1 here, not the CountryID property. Setting CountryID
                // on the instance has no effect on this list.
                param[3] = new SqlParameter("@CountryID", 1);
                ObjSql.DdBing(DdLocation, "Mst_Sp_location", "LocationName", "LocationID", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllACtiveLocationForDD()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Looks up locations by pin code for shipping. Only LocationPinCode is sent, so it must be
        /// set before the call, and no ID property affects the result.
        /// </summary>
        public SqlDataReader SelectStateCityLocationByPincodeForShiping()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectStateCityLocationByPincodeForShiping");
                // LocationPinCode is the only filter. An empty code, which is the default, is sent
                // as an empty string.
                param[1] = new SqlParameter("@LocationPinCode", LocationPinCode);
                return ObjSql.GetDatareaderProc("Mst_Sp_location", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectStateCityLocationByPincodeForShiping()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }



    }
}
