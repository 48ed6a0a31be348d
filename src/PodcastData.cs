/*
 * Holds one podcast's fields in properties and runs every podcast database operation through one
 * stored procedure, Mst_Sp_Podcast, using the Utility.Connect instance. Callers set the properties
 * a method needs and then call it. Each method packs only those properties into a SqlParameter
 * array whose first entry is an @Action string naming the operation, then hands the array to a
 * Connect method that fills a grid or drop-down, returns a reader or data set, or returns an int.
 * Every method catches exceptions, passes them to ManageException.PublishError and calls
 * Disconnect in finally. If PublishError returns normally, the non-void methods return 0 or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Component
{
    public class PodcastData
    {
        private int _PodcastID;        
        private int _displayOrder;        
        private int _activeStatus;
        private int _DisplayOnHome;
        private int _DisplayForUserOrPublic;
        private int _PodcastContentID;
        /// <summary>
        /// This is the one connection helper shared by every method here. Each method ends by
        /// calling Disconnect on it in finally, whether the call succeeded, returned early or
        /// threw.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        /// <summary>
        /// Receives every caught exception together with a message string. The methods themselves
        /// never rethrow, so a failure reaches callers only as a 0, a null or an unchanged control.
        /// </summary>
        Utility.ManageException ObjEx = new Utility.ManageException();
        
        /// <summary>
        /// The string fields start as string.Empty, so a property that was never assigned is sent
        /// to the procedure as an empty string rather than null, unless a caller assigns null
        /// explicitly.
        /// </summary>
        private string _PodcastName = string.Empty;
        private string _PodcastNameURL = string.Empty;
        private string _PodcastPunchLine = string.Empty;
        private string _PodcastImages = string.Empty;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        private string _PodcastAudioLink = string.Empty;
        private string _PodcastDescription = string.Empty;
        private string _MetaSchema = string.Empty;
        private DateTime _PostedDate = DateTime.UtcNow;

        public PodcastData()
        {
        }

        public string PodcastPunchLine
        {
            get { return _PodcastPunchLine; }
            set { _PodcastPunchLine = value; }
        }
        public string PodcastAudioLink
        {
            get { return _PodcastAudioLink; }
            set { _PodcastAudioLink = value; }
        }

        public string PodcastDescription
        {
            get { return _PodcastDescription; }
            set { _PodcastDescription = value; }
        }
        public int PodcastID
        {
            get { return _PodcastID; }
            set { _PodcastID = value; }
        }

        public string PodcastName
        {
            get { return _PodcastName; }
            set { _PodcastName = value; }
        }

        public string PodcastNameURL
        {
            get { return _PodcastNameURL; }
            set { _PodcastNameURL = value; }
        }     
        
        public string PodcastImages
        {
            get { return _PodcastImages; }
            set { _PodcastImages = value; }
        }

        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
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
        public string MetaTitle
        {
            get { return _metaTitle; }
            set { _metaTitle = value; }
        }
        public string MetaKeywords
        {
            get { return _metaKeywords; }
            set { _metaKeywords = value; }
        }
        public string MetaDescriptions
        {
            get { return _metaDescriptions; }
            set { _metaDescriptions = value; }
        }
        public string MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }
        public int DisplayOnHome
        {
            get { return _DisplayOnHome; }
            set { _DisplayOnHome = value; }
        }
        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }
        public int PodcastContentID
        {
            get { return _PodcastContentID; }
            set { _PodcastContentID = value; }
        }
       
        
        public DateTime PostedDate
        {
            get { return _PostedDate; }
            set { _PostedDate = value; }
        }        
                
        /// <summary>
        /// Sends PodcastName and UpdatedBy as inputs, so set both before calling. GdBind_SNO
        /// receives the caller's GridView and fills it. The method returns nothing, so a caught
        /// failure is visible only through PublishError.
        /// </summary>
        public void SelectAllPodcast(GridView PodcastGrid)
        {
            // The array length must equal the number of slots filled below. Any slot left unfilled
            // stays null inside the array passed to Connect.
            SqlParameter[] prams = new SqlParameter[3];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectAllPodcast");
                prams[1] = new SqlParameter("@PodcastName", PodcastName);
                prams[2]= new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(PodcastGrid, "Mst_Sp_Podcast", prams);
               
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        public void SelectAllPodcastForDD(DropDownList DdPodcast, string PodcastName, string PodcastID)
        {
            SqlParameter[] prams = new SqlParameter[1];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectAllPodcastForDD");                             
                ObjSql.DdBing(DdPodcast, "Mst_Sp_Podcast", "PodcastName", "PodcastID", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdPodcast()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }


        /// <summary>
        /// Set PodcastID before calling. The reader comes straight from GetDatareaderProc. The
        /// method returns null only when an exception is caught and PublishError returns.
        /// </summary>
        public SqlDataReader SelectPodcastByID()
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectPodcastByID");
                prams[1] = new SqlParameter("@PodcastID", PodcastID);
               return ObjSql.GetDatareaderProc("Mst_Sp_Podcast", prams);                    
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetPodcastData()", ex);
               
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
        
        public int SaveNewPodcast()
        {
            SqlParameter[] prams = new SqlParameter[11];
            try
            {
                prams[0] = new SqlParameter("@Action", "SaveNewPodcast");
                prams[1] = new SqlParameter("@PodcastName", PodcastName);
                prams[2] = new SqlParameter("@PodcastNameURL", PodcastNameURL);
                prams[3] = new SqlParameter("@PodcastImages", PodcastImages);
                prams[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                prams[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                prams[6] = new SqlParameter("@PodcastAudioLink", PodcastAudioLink);
                prams[7] = new SqlParameter("@PodcastDescription", PodcastDescription);
                prams[8] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                prams[9] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                prams[10] = new SqlParameter("@PodcastPunchLine", PodcastPunchLine);
                               
                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);                
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SavePodcast()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
            
        }
        
        /// <summary>
        /// Sends the same ten values as SaveNewPodcast, plus PodcastID in the last slot to pick the
        /// row. The array is therefore one slot longer: 12 entries instead of 11.
        /// </summary>
        public int UpdatePodcastByID()
        {
            SqlParameter[] prams = new SqlParameter[12];
            try
            {                
                prams[0] = new SqlParameter("@Action", "UpdatePodcastByID");
                prams[1] = new SqlParameter("@PodcastName", PodcastName);
                prams[2] = new SqlParameter("@PodcastNameURL", PodcastNameURL);
                prams[3] = new SqlParameter("@PodcastImages", PodcastImages);
                prams[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                prams[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                prams[6] = new SqlParameter("@PodcastAudioLink", PodcastAudioLink);
                prams[7] = new SqlParameter("@PodcastDescription", PodcastDescription);
                prams[8] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                prams[9] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                prams[10] = new SqlParameter("@PodcastPunchLine", PodcastPunchLine);
                prams[11] = new SqlParameter("@PodcastID", PodcastID);
                
                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdatePodcastByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends only PodcastID and DisplayOrder, so the other properties may be left unset when
        /// reordering. To move podcast 7 to position 3, set PodcastID = 7 and DisplayOrder = 3.
        /// </summary>
        public int UpdatePodcastDisplayOrder()
        {
            SqlParameter[] prams = new SqlParameter[3];
            try
            {
                prams[0] = new SqlParameter("@Action", "UpdatePodcastDisplayOrder");               
                prams[1] = new SqlParameter("@PodcastID", PodcastID);
                prams[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                
                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public int DeletPodcastByID()
        {
            SqlParameter[] prams = new SqlParameter[2];
            try
            {                
                prams[0] = new SqlParameter("@Action", "DeletPodcastByID");
                prams[1] = new SqlParameter("@PodcastID", PodcastID);
                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletPodcastByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] prams = new SqlParameter[1];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                
                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends the same PodcastName and UpdatedBy pair as SelectAllPodcast, with no PodcastID or
        /// ActiveStatus. Whatever the procedure changes is selected only by those two values.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] prams = new SqlParameter[3];
            try
            {
                prams[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                prams[1] = new SqlParameter("@PodcastName", PodcastName);
                prams[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Differs from SaveNewPodcast in what it sends. It adds PodcastContentID, PostedDate and
        /// UpdatedBy, and it leaves out DisplayOrder and DisplayOnHome. That gives 12 array slots.
        /// </summary>
        public int SaveNewPodcastByAPI()
        {
            SqlParameter[] prams = new SqlParameter[12];
            try
            {
                prams[0] = new SqlParameter("@Action", "SaveNewPodcastByAPI");
                prams[1] = new SqlParameter("@PodcastContentID", PodcastContentID);
                prams[2] = new SqlParameter("@PodcastName", PodcastName);
                prams[3] = new SqlParameter("@PodcastNameURL", PodcastNameURL);
                prams[4] = new SqlParameter("@PodcastImages", PodcastImages);
                prams[5] = new SqlParameter("@PodcastAudioLink", PodcastAudioLink);
                prams[6] = new SqlParameter("@PodcastDescription", PodcastDescription);                
                prams[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
                prams[8] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                prams[9] = new SqlParameter("@PostedDate", PostedDate);
                prams[10] = new SqlParameter("@PodcastPunchLine", PodcastPunchLine);
                prams[11] = new SqlParameter("@UpdatedBy", UpdatedBy);               

                return ObjSql.ExcuteProce("Mst_Sp_Podcast", prams);                
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveNewPodcastByAPI()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Filters by DisplayForUserOrPublic and UpdatedBy and returns the DataSet from
        /// GetDsetProc. It returns null when an exception is caught, so callers reading tables
        /// should check for null first.
        /// </summary>
        public DataSet SelectAllActivePodcastFroFrontEndListing()
        {
            SqlParameter[] prams = new SqlParameter[3];
            try
            {
                prams[0] = new SqlParameter("@Action", "SelectAllActivePodcastFroFrontEndListing");
                prams[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                prams[2] = new SqlParameter("@UpdatedBy", UpdatedBy);

                return ObjSql.GetDsetProc("Mst_Sp_Podcast", prams);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActivePodcastFroFrontEndListing()", ex);                
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }
    }
}
