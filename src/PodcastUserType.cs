/*
 * Holds one link between a podcast and a user type, and runs its save, select and delete through
 * the stored procedure Mst_Sp_PodcastUserType, each call tagged with an @Action string. Callers
 * set PodcastID, and also UserTypeID for a save, before calling. Exceptions go to PublishError,
 * Disconnect runs in finally, and the fallback return is 0 or null.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Component
{
    public class PodcastUserType
    {

        private int _PodcastUserTypeID;        
        private int _PodcastID;
        private int _UserTypeID;
        private int _activeStatus;

        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();

        private string _updatedBy = string.Empty;        
        /// <summary>
        /// This field takes the UTC time at construction. No method in this class sends it.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
     
        public PodcastUserType()
        {
        }

        public int PodcastUserTypeID
        {
            get { return _PodcastUserTypeID; }
            set { _PodcastUserTypeID = value; }
        }

        public int PodcastID
        {
            get { return _PodcastID; }
            set { _PodcastID = value; }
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
        /// Sends one UserTypeID and PodcastID pair and nothing else; PodcastUserTypeID,
        /// ActiveStatus and UpdatedBy are not sent. Linking one podcast to three user types
        /// therefore takes three calls, keeping PodcastID the same and changing UserTypeID each
        /// time.
        /// </summary>
        public int SavePodcastUserType()
        {
            SqlParameter[] prams = new SqlParameter[3];
            try
            {
                prams[0] = new SqlParameter("@Action", "SavePodcastUserType");
                prams[1] = new SqlParameter("@UserTypeID", UserTypeID);
                prams[2] = new SqlParameter("@PodcastID", PodcastID);

                return ObjSql.ExcuteProce("Mst_Sp_PodcastUserType", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SavePodcastUserType()", ex);                
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
                
        /// <summary>
        /// Keyed by PodcastID alone. The reader comes from GetDatareaderProc, and the method
        /// returns null when an exception is caught.
        /// </summary>
        public SqlDataReader SelectPodcastUserTypeDataByPodcastID()
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectPodcastUserTypeDataByPodcastID");
                prams[1] = new SqlParameter("@PodcastID", PodcastID);
                return ObjSql.GetDatareaderProc("Mst_Sp_PodcastUserType", prams);                
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectPodcastUserTypeDataByPodcastID()", ex);
                
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// Unlike the save, this sends only PodcastID and no UserTypeID, so the procedure receives
        /// no user type to narrow the delete by.
        /// </summary>
        public int DeletePodcastUserTypeDataByPodcastID()
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "DeletePodcastUserTypeDataByPodcastID");
                prams[1] = new SqlParameter("@PodcastID", PodcastID);
                return ObjSql.ExcuteProce("Mst_Sp_PodcastUserType", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletePodcastUserTypeDataByPodcastID()", ex);
               
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
    }
}
