/*
 * Holds one state record (name, alias, country and status) and runs its grid listing, drop-down
 * binding, lookup, save, update and delete through the stored procedure Mst_Sp_StateData, each
 * call tagged with an @Action string. CountryID is the filter for the grid and both drop-down
 * methods, so set it before calling them. StateID keys the lookup, update and delete. Exceptions
 * go to PublishError, Disconnect runs in finally, and the non-void methods fall back to 0 or null.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Component
{
    public class StateData
    {

        private int _StateID;
        private int _CountryID;
        private int _activeStatus;

        /// <summary>
        /// This one connection helper is shared by all methods, and each method calls Disconnect on
        /// it in finally.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();
        
        private string _StateName = string.Empty;
        private string _StateAlias=string.Empty;
        private string _updatedBy = string.Empty;        
        private DateTime _updatedOn = DateTime.UtcNow;
       

        public StateData()
        {
        }

        public int StateID
        {
            get { return _StateID; }
            set { _StateID = value; }
        }

        public int CountryID
        {
            get { return _CountryID; }
            set { _CountryID = value; }
        }

        public string StateName
        {
            get { return _StateName; }
            set { _StateName = value; }
        }
        
        public string StateAlias
        {
            get { return _StateAlias; }
            set { _StateAlias = value; }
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

        public void SelectAllState(GridView StateGrid)
        {
            SqlParameter[] prams = new SqlParameter[4];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectAllState");
                prams[1] = new SqlParameter("@CountryID", CountryID);
                prams[2]= new SqlParameter("@UpdatedBy", UpdatedBy);
                prams[3] = new SqlParameter("@StateName", StateName);
                ObjSql.GdBind_SNO(StateGrid, "Mst_Sp_StateData", prams);
               
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllState()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        public void BindDdState(DropDownList DdState, string StateName,string StateID)
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectStateForDD");
                prams[1] = new SqlParameter("@CountryID", CountryID);
                ObjSql.DdBing(DdState, "Mst_Sp_StateData", "StateName", "StateID", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdState()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Set StateID before calling. The method returns the reader from GetDatareaderProc, or
        /// null when an exception is caught.
        /// </summary>
        public SqlDataReader SelectStateByStateID()
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectStateByStateID");
                prams[1] = new SqlParameter("@StateID", StateID);
               return ObjSql.GetDatareaderProc("Mst_Sp_StateData", prams);                    
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectStateByStateID()", ex);
               
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        
        /// <summary>
        /// Sends StateName, StateAlias, ActiveStatus, CountryID and UpdatedBy, but not UpdatedOn or
        /// StateID. The int returned comes from ExcuteProce, and 0 is also what a caught exception
        /// yields.
        /// </summary>
        public int SaveState()
        {
            SqlParameter[] prams = new SqlParameter[6];
            try
            {
                prams[0] = new SqlParameter("@Action", "SaveState");
                prams[1] = new SqlParameter("@StateName", StateName);
                prams[2] = new SqlParameter("@StateAlias", StateAlias);
                prams[3] = new SqlParameter("@ActiveStatus", ActiveStatus);
                prams[4] = new SqlParameter("@CountryID", CountryID);
                prams[5] = new SqlParameter("@UpdatedBy", UpdatedBy);
                
                return ObjSql.ExcuteProce("Mst_Sp_StateData", prams);                
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveState()", ex);
                
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
            
        }
        
        /// <summary>
        /// Sends the same fields as SaveState, plus StateID to pick the row and UpdatedOn. That
        /// gives 8 array slots against SaveState's 6.
        /// </summary>
        public int UpdateState()
        {
            SqlParameter[] prams = new SqlParameter[8];
            try
            {                
                prams[0] = new SqlParameter("@Action", "UpdateState");
                prams[1] = new SqlParameter("@StateID", StateID);
                prams[2] = new SqlParameter("@StateName", StateName);
                prams[3] = new SqlParameter("@StateAlias", StateAlias);
                prams[4] = new SqlParameter("@ActiveStatus", ActiveStatus);
                prams[5] = new SqlParameter("@Updatedby", UpdatedBy);
                prams[6] = new SqlParameter("@Updatedon", UpdatedOn);
                prams[7] = new SqlParameter("@CountryID", CountryID);
                
                return ObjSql.ExcuteProce("Mst_Sp_StateData", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateState()", ex);
               
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends UpdatedBy alongside StateID, so both should be set before deleting.
        /// </summary>
        public int DeleteStateByID()
        {
            SqlParameter[] prams = new SqlParameter[3];
            try
            {                
                prams[0] = new SqlParameter("@Action", "DeleteStateByID");
                prams[1] = new SqlParameter("@StateID", StateID);
                prams[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_StateData", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteStateByID()", ex);
                
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public void SelectAllActiveStateForDD(DropDownList DdState, string StateName, string StateID)
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectAllActiveStateForDD");
                prams[1] = new SqlParameter("@CountryID", CountryID);
                ObjSql.DdBing(DdState, "Mst_Sp_StateData", "StateName", "StateID", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveStateForDD()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }
    }
}
