/*
 * Saves, reads and removes rows that pair a conclusion paper with a user type, all through the
 * stored procedure Mst_Sp_ConclusionPaperUserType chosen by an @Action string. A caller sets
 * ConclusionPaperID, and UserTypeID for a save, on an instance and then calls a method. The save
 * sends one pair per call. The select and the delete send only ConclusionPaperID. Each method
 * catches any exception, publishes it through ObjEx, calls ObjSql.Disconnect in finally, and
 * returns 0 or null when an exception was caught.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
/// <summary>
/// Summary description for ConclusionPaperUserType
/// </summary>
namespace Component
{
    public class ConclusionPaperUserType
    {
        #region objects
        /// <summary>
        /// Database helper shared by the three methods. Each of them calls its Disconnect in
        /// finally.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();
        #endregion
        #region public Variables
        int _ConclusionPaperUserTypeID;
        /// <summary>
        /// All three methods read this field, so it must be set before any of them is called. Its
        /// default is 0.
        /// </summary>
        int _ConclusionPaperID;
        /// <summary>
        /// Only the save sends this field.
        /// </summary>
        int _UserTypeID;
        int _activeStatus;
        string _updatedBy = String.Empty;
        /// <summary>
        /// Set to the UTC time when the instance is constructed. None of the methods here send it.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
        #endregion

        #region constructor
        public ConclusionPaperUserType()
        {

        }
        #endregion

        #region variableDeclarations
        public int ConclusionPaperUserTypeID
        {
            get { return _ConclusionPaperUserTypeID; }
            set { _ConclusionPaperUserTypeID = value; }
        }
        public int ConclusionPaperID
        {
            get { return _ConclusionPaperID; }
            set { _ConclusionPaperID = value; }
        }
        public int UserTypeID
        {
            get { return _UserTypeID; }
            set { _UserTypeID = value; }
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

        #region functions

        /// <summary>
        /// description: this function save the ConclusionPaperUserType
        /// </summary>
        /// <returns></returns>
        public int SaveConclusionPaperUserType()
        {
            SqlParameter[] sqlpara = new SqlParameter[3];
            try
            {
                // Sends one user type per call. Pairing a paper with three user types takes three
                // calls, with UserTypeID changed between them and ConclusionPaperID left the same.
                sqlpara[0] = new SqlParameter("@Action", "SaveConclusionPaperUserType");
                sqlpara[1] = new SqlParameter("@UserTypeID", UserTypeID);
                sqlpara[2] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                // Returns whatever ExcuteProce returns. The 0 at the end of the method comes only
                // after a caught exception.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperUserType", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SaveConclusionPaperUserType()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// description: this function get the ConclusionPaperUserType data by ConclusionPaperID
        /// </summary>
        /// <returns></returns>
        public SqlDataReader SelectConclusionPaperUserTypeDataByConclusionPaperID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "SelectConclusionPaperUserTypeDataByConclusionPaperID");
                sqlpara[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                // The reader is selected by ConclusionPaperID alone. If an exception is caught,
                // the method returns null instead, so callers check for null before reading.
                return ObjSql.GetDatareaderProc("Mst_Sp_ConclusionPaperUserType", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure SelectConclusionPaperUserTypeDataByConclusionPaperID()", exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// description: this function delete the ConclusionPaperUserType
        /// delete by ConclusionPaperID
        /// </summary>
        /// <returns></returns>
        public int DeleteConclusionPaperUserTypeDataByConclusionPaperID()
        {
            SqlParameter[] sqlpara = new SqlParameter[2];
            try
            {
                sqlpara[0] = new SqlParameter("@Action", "DeleteConclusionPaperUserTypeDataByConclusionPaperID");
                sqlpara[1] = new SqlParameter("@ConclusionPaperID", ConclusionPaperID);
                // Sends only ConclusionPaperID, so which user types go away depends on the paper
                // alone, not on UserTypeID.
                return ObjSql.ExcuteProce("Mst_Sp_ConclusionPaperUserType", sqlpara);
            }
            catch (Exception exp)
            {
                ObjEx.PublishError("Error in procedure DeleteConclusionPaperUserTypeDataByConclusionPaperID()", exp);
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
