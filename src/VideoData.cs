/*
 * Holds one video's fields as properties and sends them to the Mst_Sp_Video stored procedure,
 * where an @Action string picks the operation for each call. A caller first sets the properties a
 * method reads, for example VideoID before SelectVideoByID or DeletVideoByID, and then calls the
 * method. The method builds a new SqlParameter array from the current property values and passes
 * it to a Utility.Connect helper. It then calls Disconnect in a finally block, so that step runs
 * whether the call returned or threw. Exceptions go to ManageException.PublishError and are not
 * rethrown, so a failure shows up only as a return of 0 or null.
 */
using System;
namespace Component
{
	/// <summary>
	/// Summary description for VideoData.
	/// </summary>
	public class VideoData
	{
		#region Variables and objects
		/// <summary>
		/// Each instance owns one Connect helper, and every procedure method of the instance goes
		/// through it. Each method then calls its Disconnect before returning.
		/// </summary>
		Utility.Connect ObjSql = new Utility.Connect();
		Utility.CommanFunction ObjComm = new Utility.CommanFunction();
		Utility.ManageException ObjEx = new Utility.ManageException();
		private int _VideoID;
		/// <summary>
		/// The string fields start as string.Empty, so a caller that never sets one sends an empty
		/// string rather than null.
		/// </summary>
		private string _VideoName=string.Empty;
        private string _VideoNameURL = string.Empty;
        private string _video_content = string.Empty;
        private string _VideoLink = string.Empty;
		private int _displayOrder;
		private int _activeStatus;
		private string _updatedBy=string.Empty;
        private int _DisplayForUserOrPublic;
        private int _VideoContentID;

        /// <summary>
        /// This field is set to the UTC time at which the object is constructed, not the time of
        /// any later call.
        /// </summary>
        private DateTime _updatedOn=DateTime.UtcNow;
		private string _metaTitle=string.Empty;
		private string _metaKeywords=string.Empty;
		private string _metaDescriptions=string.Empty;
		private string _MetaSchema=string.Empty;
        /// <summary>
        /// This field also defaults to the UTC construction time, and SaveNewVideoByAPI sends it.
        /// An object built at 10:00:00 UTC and saved a minute later still sends 10:00:00 unless
        /// PostedDate is set first.
        /// </summary>
        private DateTime _PostedDate = DateTime.UtcNow;
        #endregion

        #region Properties
        public int VideoID
		{
			get
			{
				return _VideoID; 
			}
			set
			{
				_VideoID = value;
			}
		}

		
		public string VideoName
		{
			get
			{
				return _VideoName; 
			}
			set
			{
				_VideoName = value;
			}
        }

        public string video_content
        {
            get
            {
                return _video_content;
            }
            set
            {
                _video_content = value;
            }
        }

        public string VideoNameURL
		{
			get
			{
				return _VideoNameURL; 
			}
			set
			{
				_VideoNameURL = value;
			}
        }


        public string VideoLink
        {
            get
            {
                return _VideoLink;
            }
            set
            {
                _VideoLink = value;
            }
        }
        public int DisplayOrder
		{

			get
			{
				return _displayOrder; 
			}
			set
			{
				_displayOrder = value;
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
		
		
		public string MetaTitle
		{
			get
			{
				return _metaTitle; 
			}
			set
			{
				_metaTitle = value;
			}
		}

		
		public string MetaKeywords
		{
			get
			{
				return _metaKeywords; 
			}
			set
			{
				_metaKeywords = value;
			}
		}

		
		public string MetaDescriptions
		{
			get
			{
				return _metaDescriptions; 
			}
			set
			{
				_metaDescriptions = value;
			}
		}

		public string MetaSchema
		{
			get
			{
				return _MetaSchema; 
			}
			set
			{
				_MetaSchema = value;
			}
		}


        /// <summary>
        /// SaveNewVideo, UpdateVideoByID, SaveNewVideoByAPI and SelectAllActiveideos send this
        /// value. Unset, it is 0.
        /// </summary>
        public int DisplayForUserOrPublic
        {
            get
            {
                return _DisplayForUserOrPublic;
            }
            set
            {
                _DisplayForUserOrPublic = value;
            }
        }
        public int VideoContentID
        {
            get
            {
                return _VideoContentID;
            }
            set
            {
                _VideoContentID = value;
            }
        }
        
        public DateTime PostedDate
        {
            get
            {
                return _PostedDate;
            }
            set
            {
                _PostedDate = value;
            }
        }
        #endregion
        #region Procedure
        // To bind Datagrid
        public void SelectAllVideo(System.Web.UI.WebControls.GridView VideoGrid)
		{
			// Slots 0–2 are all filled before GdBind_SNO gets the grid, the procedure name and the
			// array, and that helper does the binding itself. Errors are published, not rethrown,
			// so the void return gives the caller no sign that binding failed.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{   
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectAllVideo");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoName", VideoName);
                ParaMeters[2] = new System.Data.SqlClient.SqlParameter("@UpdatedBy",UpdatedBy);
				ObjSql.GdBind_SNO(VideoGrid,"Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SelectAll()",e);
			}
			finally
			{
				ObjSql.Disconnect();		
			}
		}
		// To bind Drop down List 
		public void SelectAllVideoForDD(System.Web.UI.WebControls.DropDownList DdVideo,string VideoName,string VideoID)
		{
			// Only @Action is sent. DdBing receives the literal column names "VideoName" and
			// "VideoID" for the list it fills.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[1];
			try
			{
				ParaMeters [0]  = new System.Data.SqlClient.SqlParameter("@Action","SelectAllVideoForDD");
				ObjSql.DdBing(DdVideo,"Mst_Sp_Video","VideoName","VideoID",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure BindDdVideo()",e);
			}
			finally
			{
				ObjSql.Disconnect();		
			}
		}

        // To get the VideoData rec. by VideoID
        public System.Data.DataSet SelectVidesoByID()
        {
            // This sends the same action and key as SelectVideoByID but returns a DataSet. It
            // returns null after a published error, so check for null before touching Tables.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
            try
            {
               
                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SelectVideoByID");
                ParaMeters[1] = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
                return ObjSql.GetDsetProc("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure Mst_Sp_Video()", e);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        // To get the VideoData rec. by VideoID
        public System.Data.SqlClient.SqlDataReader  SelectVideoByID()
        {
            // The finally block runs after GetDatareaderProc has produced the reader but before
            // the caller gets it. Disconnect has therefore already been called when the caller
            // starts reading. On error the method returns null.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
            try
            {
                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SelectVideoByID");
                ParaMeters[1] = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
              return  ObjSql.GetDatareaderProc("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure GetVideoData()", e);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        // To insert new record
        public int SaveNewVideo()
		{
            // Seven parameters are sent, and video_content, VideoID, UpdatedBy and the meta fields
            // are not among them. The method returns ExcuteProce's int, or 0 after a published
            // error, so 0 alone can't tell a failure from a zero result.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[7];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SaveNewVideo");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoName", VideoName);
                ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@VideoNameURL", VideoNameURL);
                ParaMeters[3] = new System.Data.SqlClient.SqlParameter("@VideoLink", VideoLink);
                ParaMeters[4] = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				ParaMeters[5]  = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
                ParaMeters[6] = new System.Data.SqlClient.SqlParameter("@DisplayForUserOrPublic",DisplayForUserOrPublic);
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SaveVideo()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		// To update existing record
		public int UpdateVideoByID()
		{
			// Slot 8 is assigned before slots 3–7. The array index, not the order of assignment,
			// decides each parameter's position, and all nine slots 0–8 are filled before
			// ExcuteProce runs.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[9];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateVideoByID");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoName", VideoName);
                ParaMeters[2] = new System.Data.SqlClient.SqlParameter("@VideoNameURL", VideoNameURL);
                ParaMeters[8] = new System.Data.SqlClient.SqlParameter("@video_content", video_content);
                ParaMeters[3] = new System.Data.SqlClient.SqlParameter("@VideoLink", VideoLink);
                ParaMeters[4]  = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				ParaMeters[5]  = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
                ParaMeters[6] = new System.Data.SqlClient.SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                ParaMeters[7]  = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateVideoByID()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		//To update the Display Order Video
		public int UpdateVideoDisplayOrder()
		{
			// Only the key and the new DisplayOrder go with the action, so set both properties
			// before calling.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateVideoDisplayOrder");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@DisplayOrder", DisplayOrder);
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}


		//To Delete existing record
		public int DeletVideoByID()
		{
			// Only VideoID goes with the action, so an unset key sends 0.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","DeletVideoByID");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoID", VideoID);
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure DeletVideoByID()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}
		
		//To select max display order
		public int SelectMaxDisplayOrder()
		{
			// The int from ExcuteProce is passed straight back, through the same helper the insert
			// and update calls use. A published error also yields 0, so a 0 result is ambiguous.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[1];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","SelectMaxDisplayOrder");
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters); 
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		//To update Video status in bulk
		public int UpdateStatusInBulkByAdmin()
		{
			// VideoName and UpdatedBy are sent instead of a key. How the procedure treats them
			// under this action decides which rows change.
			System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
			try
			{
				ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action","UpdateStatusInBulkByAdmin");
				ParaMeters[1]  = new System.Data.SqlClient.SqlParameter("@VideoName", VideoName);
				ParaMeters[2]  = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
				return ObjSql.ExcuteProce("Mst_Sp_Video",ParaMeters);
			}
			catch(Exception e)
			{
				ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()",e);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

        // To save new Video by call form API
        public int SaveNewVideoByAPI()
        {
            // Nine parameters are sent, including VideoContentID, PostedDate and UpdatedBy, which
            // SaveNewVideo does not send; DisplayOrder is not sent here. Unless PostedDate was
            // set, it carries the object's construction time.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[9];
            try
            {

                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SaveNewVideoByAPI");
                ParaMeters[1] = new System.Data.SqlClient.SqlParameter("@VideoContentID", VideoContentID);
                ParaMeters[2] = new System.Data.SqlClient.SqlParameter("@VideoName", VideoName);
                ParaMeters[3] = new System.Data.SqlClient.SqlParameter("@VideoNameURL", VideoNameURL);
                ParaMeters[4] = new System.Data.SqlClient.SqlParameter("@VideoLink", VideoLink);
                ParaMeters[5] = new System.Data.SqlClient.SqlParameter("@ActiveStatus", ActiveStatus);
                ParaMeters[6] = new System.Data.SqlClient.SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                ParaMeters[7] = new System.Data.SqlClient.SqlParameter("@PostedDate", PostedDate);
                ParaMeters[8] = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure SaveNewVideoByAPI()", e);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }


        //To Get Active Video info
        public System.Data.DataSet SelectAllActiveideos()
        {
            // DisplayForUserOrPublic and UpdatedBy go with the action. The method returns null
            // after a published error.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[3];
            try
            {
                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SelectAllActiveideos");
                ParaMeters[1] = new System.Data.SqlClient.SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                ParaMeters[2] = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveideos()", e);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }



        public System.Data.DataSet SelectAllBreifVideo()
        {
            // The action string is "SelectBriefVideos", which differs from this method's name.
            // Match that string when looking for the procedure branch it reaches. The method
            // returns null on error.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[1];
            try
            {
                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SelectBriefVideos");
                return ObjSql.GetDsetProc("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure SelectBriefVideos()", e);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        //To Get Top Active Data
        public System.Data.DataSet SelectTopActiveDataForDashboard()
        {
            // Only UpdatedBy goes with the action, and the method returns null after a published
            // error.
            System.Data.SqlClient.SqlParameter[] ParaMeters = new System.Data.SqlClient.SqlParameter[2];
            try
            {
                ParaMeters[0] = new System.Data.SqlClient.SqlParameter("@Action", "SelectTopActiveDataForDashboard");
                ParaMeters[1] = new System.Data.SqlClient.SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.GetDsetProc("Mst_Sp_Video", ParaMeters);
            }
            catch (Exception e)
            {
                ObjEx.PublishError("Error in procedure SelectTopActiveDataForDashboard()", e);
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
