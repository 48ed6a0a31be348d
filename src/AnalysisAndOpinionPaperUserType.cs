/*
 * Holds the link between one analysis-and-opinion paper and one user type, and saves, reads and
 * deletes links through the Mst_Sp_AnalysisAndOpinionPaperUserType procedure, with @Action
 * choosing the operation. Set AnalysisAndOpinionPaperID before any call, and UserTypeID before a
 * save. Exceptions are published through ManageException and turned into 0 or null, and Disconnect
 * runs after every call.
 */
using System;
using System.Web.UI.WebControls;
using Utility;
using System.Data.SqlClient;

namespace Component
{
    public class AnalysisAndOpinionPaperUserType
    {
        private int _AnalysisAndOpinionPaperUserTypeID;
        private int _AnalysisAndOpinionPaperID;
        private int _UserTypeID;
        private int _activeStatus;

        /// <summary>
        /// Every method calls Disconnect on this shared instance in its finally block, after the
        /// procedure call returns or throws.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        private string _updatedBy = string.Empty;
        /// <summary>
        /// Defaults to the UTC time at which this object was constructed.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;

        public AnalysisAndOpinionPaperUserType()
        {

        }

        public int AnalysisAndOpinionPaperUserTypeID
        {
            get { return _AnalysisAndOpinionPaperUserTypeID; }
            set { _AnalysisAndOpinionPaperUserTypeID = value; }
        }

        public int AnalysisAndOpinionPaperID
        {
            get { return _AnalysisAndOpinionPaperID; }
            set { _AnalysisAndOpinionPaperID = value; }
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

        /// <summary>
        /// Adds one link for the current UserTypeID and AnalysisAndOpinionPaperID. Giving a paper
        /// three user types takes three calls, changing UserTypeID between them on the same
        /// instance.
        /// </summary>
        public int SaveAnalysisAndOpinionPaperUserType()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SaveAnalysisAndOpinionPaperUserType");
                param[1] = new SqlParameter("@UserTypeID", UserTypeID);
                param[2] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperUserType", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveAnalysisAndOpinionPaperUserType()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;

        }

        /// <summary>
        /// Reads the links for AnalysisAndOpinionPaperID. It returns null after a published
        /// exception, so check before reading.
        /// </summary>
        public SqlDataReader SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()
        {
            SqlParameter[] param = new SqlParameter[2];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.GetDatareaderProc("Mst_Sp_AnalysisAndOpinionPaperUserType", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Only the paper ID is sent, with no UserTypeID, so the parameters give the procedure no
        /// way to narrow the delete to a single user type.
        /// </summary>
        public int DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()
        {
            SqlParameter[] param = new SqlParameter[2];

            try
            {
                param[0] = new SqlParameter("@Action", "DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID");
                param[1] = new SqlParameter("@AnalysisAndOpinionPaperID", AnalysisAndOpinionPaperID);
                return ObjSql.ExcuteProce("Mst_Sp_AnalysisAndOpinionPaperUserType", param);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }
    }
}
