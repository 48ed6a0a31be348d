/*
 * Wraps one stored procedure, Mst_Sp_CityData, for city records. Each public method fills an
 * SqlParameter array whose "@Action" value selects the operation, then passes it to a Connect
 * helper that binds a grid or drop-down, returns a reader or data set, or executes and returns an
 * int. Callers must set the instance properties (CityID, StateID, CountryID and so on) first,
 * because every method reads its inputs from them rather than from arguments. Errors go to
 * ManageException, and Disconnect runs in every finally block on the Connect object that all
 * methods share.
 */
using System;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Utility;


namespace Component
{
    /// <summary>
    /// One instance can serve several calls in a row, but property values persist between calls, so
    /// a value set for one call is still sent by the next.
    /// </summary>
    public class CityData
    {
        private int _cityID;
        private string _cityName = string.Empty;
        private int _stateID;
        private int _countryID;
        private string _cityAlias = string.Empty;
        private int _activeStatus;
        private string _updatedBy = string.Empty;
        /// <summary>
        /// Set to the current UTC time when the object is constructed, not when a call is made.
        /// Only UpdateCity sends it, so a reused instance sends its creation time unless the caller
        /// resets it.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        public CityData()
        {
        }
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
        public string CityName
        {
            get
            {
                return _cityName;
            }
            set
            {
                _cityName = value;
            }
        }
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
        public int CountryID
        {
            get
            {
                return _countryID;
            }
            set
            {
                _countryID = value;
            }
        }
        public string CityAlias
        {
            get
            {
                return _cityAlias;
            }
            set
            {
                _cityAlias = value;
            }
        }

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



        // SELECT  ALL CITY
        public void SelectAllCity(GridView CityGrid)
        {
            // The array length must match the number of slots assigned below. A slot left
            // unassigned would stay null inside the array handed to the helper.
            SqlParameter[] Prams = new SqlParameter[5];
            try
            {
                // Filters by StateID, CountryID, UpdatedBy and CityName as currently set. CityName
                // defaults to string.Empty, so an unset name is still sent as an empty string.
                Prams[0] = new SqlParameter("@Action", "SelectAllCity");
                Prams[1] = new SqlParameter("@StateID", StateID);
                Prams[2] = new SqlParameter("@CountryID", CountryID);
                Prams[3] = new SqlParameter("@UpdatedBy", UpdatedBy);
                Prams[4] = new SqlParameter("@CityName", CityName);
                ObjSql.GdBind_SNO(CityGrid, "Mst_Sp_CityData", Prams);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the grid keeps its previous contents
                // and the caller gets no failure signal.
                ObjEx.PublishError("Error in procedure SelectAllCity()", ex);
            }
            finally
            { ObjSql.Disconnect();}
        }



        // Bind DropDown City

        public void BindDdCity(DropDownList DdCity, String CityName, String CityID)
        {
            // Inside this method the names CityName and CityID refer to the string arguments,
            // which are never used. The column names given to DdBing are literals.
            SqlParameter[] Prams = new SqlParameter[3];
            try
            
            {
               
                Prams[0] = new SqlParameter("@Action", "SelectCityByStateID");
                Prams[1] = new SqlParameter("@StateID", StateID);
                // CountryID is sent as the fixed value 1, not from the CountryID property, so
                // setting that property does not change this list.
                Prams[2] = new SqlParameter("@CountryID",1);
                ObjSql.DdBing(DdCity, "Mst_Sp_CityData", "CityName", "CityID", Prams);

            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdCity()", ex);
            }
            finally
            { ObjSql.Disconnect();}
        }

        // Seleccted City  Data 
        public SqlDataReader SelectCityByCityID()
        {
            SqlParameter[] Prams = new SqlParameter[2];
            try
            {
                Prams[0] = new SqlParameter("@Action", "SelectCityByCityID");
                Prams[1] = new SqlParameter("@CityID", CityID);
                // The finally block calls Disconnect after this reader is obtained and before the
                // caller reads from it.
                return ObjSql.GetDatareaderProc("Mst_Sp_CityData", Prams);

            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectCityByCityID()", ex);
            }
            finally
            { ObjSql.Disconnect();}
            // Reached only after an exception has been logged; the caller gets no reader.
            return null;
        }

        // Save City
        public int SaveCity()
        {
            // Seven parameters are sent. CityID is not among them, unlike in UpdateCity.
            SqlParameter[] Prams = new SqlParameter[7];
            try
            {
               

                Prams[0] = new SqlParameter("@Action","SaveCity");
                Prams[1] = new SqlParameter("@CityName", CityName);
                Prams[2] = new SqlParameter("@StateID", StateID);
                Prams[3] = new SqlParameter("@CountryID", CountryID);
                Prams[4] = new SqlParameter("@CityAlias", CityAlias);
                Prams[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Prams[6] = new SqlParameter("@UpdatedBy", UpdatedBy);
                // The int from ExcuteProce is returned unchanged, so its meaning is whatever the
                // helper and the procedure report.
                return ObjSql.ExcuteProce("Mst_Sp_CityData", Prams);

            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveCity()", ex);
            }
            finally
            { ObjSql.Disconnect();}
            // As in SelectCityByCityID, after a logged failure the save is not attempted again.
            return 0;
        }


        // Update Exiting City

        public int UpdateCity()
        {
            // Unlike SaveCity, this sends CityID and UpdatedOn as well. These parameter names use
            // the casing "@Updatedby" and "@Updatedon".
            SqlParameter[] Prams = new SqlParameter[9];
            try
            {
                Prams[0] = new SqlParameter("@Action", "UpdateCity");
                Prams[1] = new SqlParameter("@CityID", CityID);
                Prams[2] = new SqlParameter("@CityName", CityName);
                Prams[3] = new SqlParameter("@StateID", StateID);
                Prams[4] = new SqlParameter("@CountryID", CountryID);
                Prams[5] = new SqlParameter("@CityAlias", CityAlias);
                Prams[6] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Prams[7] = new SqlParameter("@Updatedby", UpdatedBy);
                Prams[8] = new SqlParameter("@Updatedon", UpdatedOn);
               return ObjSql.ExcuteProce("Mst_Sp_CityData", Prams);
               
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateCity()", ex);
            }
            finally
            { ObjSql.Disconnect(); }
            // Runs only after a logged failure; the update is not repeated.
            return 0;
        }



        // Delete City

        public int DeleteCityByID()
        {
            // Sends only CityID and UpdatedBy. How the row is removed or flagged is left to the
            // procedure.
            SqlParameter[] Prams = new SqlParameter[3];
            try
            {
                Prams[0] = new SqlParameter("@Action", "DeleteCityByID");
                Prams[1] = new SqlParameter("@CityID", CityID);
                Prams[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_CityData", Prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteCityByID()", ex);
            }
            finally
            { ObjSql.Disconnect(); }
            // Reached only after a logged failure; the delete is not retried.
            return 0;
        }




        // Select All City By StateID  For Dropdown

        public void SelectAllActiveCityByStateIDForDD(DropDownList DdCity, String CityName, String CityID)
        {
            // Has the same shape as BindDdCity, but sends the CountryID property instead of a
            // fixed 1 and uses an action for active cities. The string arguments are likewise
            // unused.
            SqlParameter[] Prams = new SqlParameter[3];
            try
            {

                Prams[0] = new SqlParameter("@Action", "SelectAllActiveCityByStateIDForDD");
                Prams[1] = new SqlParameter("@StateID", StateID);
                Prams[2] = new SqlParameter("@CountryID", CountryID);
                ObjSql.DdBing(DdCity, "Mst_Sp_CityData", "CityName", "CityID", Prams);

            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveCityByStateIDForDD()", ex);
            }
            finally
            { ObjSql.Disconnect(); }
        }



        /// <summary>
        /// Returns a DataSet filtered only by UpdatedBy. StateID, CountryID and CityName are not
        /// sent to the procedure here.
        /// </summary>
        public DataSet SelectAllActiveCityBySearchForSeller()
        {
            SqlParameter[] Prams = new SqlParameter[2];
            try
            {
                Prams[0] = new SqlParameter("@Action", "SelectAllActiveCityBySearchForSeller");
                Prams[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                 return ObjSql.GetDsetProc("Mst_Sp_CityData", Prams);

            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveCityBySearchForSeller()", ex);
            }
            finally
            { ObjSql.Disconnect();}
            // Reached only after a logged exception; the caller gets no DataSet.
            return null;
        }




        
    }
}
