/*
 * Holds one workshop record's values in settable properties and maps them onto SqlParameter arrays
 * for a single stored procedure, Mst_Sp_WorkshopData, where an @Action string picks the operation.
 * A caller sets the properties a method reads and then calls that method. Each method builds its
 * parameters and hands them to one call on the shared Connect instance. Any exception is passed to
 * ManageException.PublishError instead of being rethrown, and Disconnect runs in finally. On
 * failure the int methods return 0 and the reader and DataSet methods return null, so callers must
 * check for those values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;

namespace Component
{
	public class WorkshopData
	{
		/// <summary>
		/// One Connect instance serves every method on this object, and each method calls its
		/// Disconnect in finally, whether the call returned or threw.
		/// </summary>
		Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
		ManageException ObjEx = new ManageException();

        private string _ThirdPartyLink = string.Empty;
        /// <summary>
        /// All state comes from the field initializers: strings start empty, ints start at 0, and
        /// both dates hold the UTC time at which the object was constructed.
        /// </summary>
        public WorkshopData()
		{}

        public string ThirdPartyLink
        {
            get { return _ThirdPartyLink; }
            set { _ThirdPartyLink = value; }
        }

		private int _WorkshopID =0;
		public int WorkshopID
		{
			get { return _WorkshopID; }
			set { _WorkshopID = value; }
		}

		private string _WorkshopTitle = string.Empty;
		public string WorkshopTitle
		{
            get { return _WorkshopTitle; }
			set { _WorkshopTitle = value; }
		}

		private int _WorkshopCategoryID =0;
		public int WorkshopCategoryID
		{
            get { return _WorkshopCategoryID; }
			set { _WorkshopCategoryID = value; }
		}

		private string _smallImg = string.Empty;
		public string SmallImg
		{
            get { return _smallImg; }
			set { _smallImg = value; }
		}

		private string _largeImg = string.Empty;
		public string LargeImg
		{
            get { return _largeImg; }
			set { _largeImg = value; }
		}

        private string _WorkshopTableOfContents = string.Empty;
        public string WorkshopTableOfContents
        {
            get { return _WorkshopTableOfContents; }
            set { _WorkshopTableOfContents = value; }
        }

        private string _WorkshopBrochure = string.Empty;
        public string WorkshopBrochure
        {
            get { return _WorkshopBrochure; }
            set { _WorkshopBrochure = value; }
        }
		
		private string _smallDescription = string.Empty;
		public string SmallDescription
		{
            get { return _smallDescription; }
			set { _smallDescription = value; }
		}

		private string _descriptions = string.Empty;
		public string Descriptions
		{
            get { return _descriptions; }
			set { _descriptions = value; }
        }

        private int _WorkshopPrice = 0;
        public int WorkshopPrice
        {
            get { return _WorkshopPrice; }
            set { _WorkshopPrice = value; }
        }

        private int _WorkshopPriceForMember = 0;
        public int WorkshopPriceForMember
        {
            get { return _WorkshopPriceForMember; }
            set { _WorkshopPriceForMember = value; }
        }


		private int _activeStatus =0;
		public int ActiveStatus
		{
			get { return _activeStatus; }
			set { _activeStatus = value; }
		}

		private string _WorkshopTitleURL = string.Empty;
		public string WorkshopTitleURL
		{
            get { return _WorkshopTitleURL; }
			set { _WorkshopTitleURL = value; }
		}

		/// <summary>
		/// Defaults to the UTC time of construction, so a save made without setting PostedDate
		/// sends the moment the object was created, not the moment it was saved.
		/// </summary>
		private DateTime _postedDate = DateTime.UtcNow;
		public DateTime PostedDate
		{
            get { return _postedDate; }
			set { _postedDate = value; }
		}
		
		private string _updatedBy = string.Empty;
		public string UpdatedBy
		{
			get { return _updatedBy; }
			set { _updatedBy = value; }
        }

        /// <summary>
        /// Only UpdateWorkshopDataByWorkshopID sends this value; SaveNewWorkshopData passes
        /// UpdatedBy but not UpdatedOn.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
        public DateTime UpdatedOn
        {
            get { return _updatedOn; }
            set { _updatedOn = value; }
        }

		private string _metaTitle = string.Empty;
		public string MetaTitle
		{
			get { return _metaTitle; }
			set { _metaTitle = value; }
		}

		private string _metaKeywords = string.Empty;
		public string MetaKeywords
		{
            get { return _metaKeywords; }
			set { _metaKeywords = value; }
		}

		private string _metaDescriptions = string.Empty;
		public string MetaDescriptions
		{
            get { return _metaDescriptions; }
			set { _metaDescriptions = value; }
		}

        private string _MetaSchema = string.Empty;
        public string MetaSchema
        {
            get { return _MetaSchema; }
            set { _MetaSchema = value; }
        }

        /// <summary>
        /// Sent by the save, update and front-end listing methods as a plain int; what each value
        /// means is decided by the stored procedure.
        /// </summary>
        private int _DisplayForUserOrPublic = 0;
        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }
 

		

		/// <summary>
		/// Binds the given grid through GdBind_SNO, passing the current WorkshopTitle and UpdatedBy
		/// as the filter inputs. Set both properties before calling. Errors are logged and
		/// swallowed, so the caller gets no signal that binding failed.
		/// </summary>
		public void SelectAllWorkshopByWorkshopCategoryIDorNot(GridView WorkshopGrid)
		{
			SqlParameter[] param = new SqlParameter[3];
            
			try
			{

				// Every method calls the same procedure, so this @Action string is what selects
				// the branch it runs; the string must match that branch exactly.
				param[0] = new SqlParameter("@Action", "SelectAllWorkshopByWorkshopCategoryIDorNot");
				param[1] = new SqlParameter("@WorkshopTitle", WorkshopTitle);
				param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(WorkshopGrid, "Mst_Sp_WorkshopData", param);
			}

			catch (Exception ee)
			{
				ObjEx.PublishError("Error in procedure SelectAll()", ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}
        }
 
		/// <summary>
		/// Reads only WorkshopID, so set it first. Returns the reader produced by
		/// GetDatareaderProc, or null when the call throws.
		/// </summary>
		public SqlDataReader SelectWorkshopDataByWorkshopID()
		{
			SqlParameter[] param = new SqlParameter[2];

			try
			{
				param[0] = new SqlParameter("@Action", "SelectWorkshopDataByWorkshopID");
				param[1] = new SqlParameter("@WorkshopID", WorkshopID);

				return ObjSql.GetDatareaderProc("Mst_Sp_WorkshopData", param);
			}
			catch (Exception ee)
			{
				ObjEx.PublishError("Error in procedure GetWorkshopData()", ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			// Reached only after the catch ran, because the try block returns on success.
			return null;
        }

 
		/// <summary>
		/// Inserts a workshop from every content property except WorkshopID and UpdatedOn, and
		/// returns whatever ExcuteProce returns. A result of 0 can mean either that the procedure
		/// reported 0 or that the call threw and was logged.
		/// </summary>
		public int SaveNewWorkshopData()
		{
			// The size must equal the number of slots filled, here indices 0 to 20. If a parameter
			// is added without raising it, the assignment throws IndexOutOfRangeException, which
			// the catch logs, and the method returns 0.
			SqlParameter[] param = new SqlParameter[21];
			try
			{

				param[0] = new SqlParameter("@Action", "SaveNewWorkshopData");
				param[1] = new SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
				param[2] = new SqlParameter("@WorkshopTitle", WorkshopTitle);
                param[3] = new SqlParameter("@WorkshopTitleURL", WorkshopTitleURL);
				param[4] = new SqlParameter("@SmallImg", SmallImg);
				param[5] = new SqlParameter("@SmallDescription", SmallDescription);
				param[6] = new SqlParameter("@Descriptions", Descriptions);
				param[7] = new SqlParameter("@ActiveStatus", ActiveStatus);
				param[8] = new SqlParameter("@PostedDate", PostedDate);
				param[9] = new SqlParameter("@MetaTitle", MetaTitle);
				param[10] = new SqlParameter("@MetaKeywords", MetaKeywords);
				param[11] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
                param[12] = new SqlParameter("@LargeImg", LargeImg);
                param[13] = new SqlParameter("@MetaSchema", MetaSchema);
                param[14] = new SqlParameter("@WorkshopPrice", WorkshopPrice);
                param[15] = new SqlParameter("@WorkshopPriceForMember", WorkshopPriceForMember);
                param[16] = new SqlParameter("@WorkshopTableOfContents", WorkshopTableOfContents);
                param[17] = new SqlParameter("@WorkshopBrochure", WorkshopBrochure);
                param[18] = new SqlParameter("@ThirdPartyLink", ThirdPartyLink);
                param[19] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[20] = new SqlParameter("@UpdatedBy", UpdatedBy);

				return ObjSql.ExcuteProce("Mst_Sp_WorkshopData", param);
			}
			catch (Exception ee)
			{
				ObjEx.PublishError("Error in procedure SaveNewWorkshopData()", ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			// Failure value, returned only after the catch has logged the exception.
			return 0;
        }
 
		/// <summary>
		/// Takes the same fields as the save plus WorkshopID, which identifies the row, and
		/// UpdatedOn, which gives 23 parameters. Set WorkshopID and all content properties first,
		/// because every one is sent and empty defaults would be written too.
		/// </summary>
		public int UpdateWorkshopDataByWorkshopID()
		{
			// Indices 0 to 22; keep this size in step with the assignments below, as with the save
			// method.
			SqlParameter[] param=new SqlParameter[23];
			
			try
			{
				param[0] = new SqlParameter("@Action", "UpdateWorkshopDataByWorkshopID");
				param[1] = new SqlParameter("@WorkshopID", WorkshopID);
				param[2] = new SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
				param[3] = new SqlParameter("@WorkshopTitle", WorkshopTitle);
                param[4] = new SqlParameter("@WorkshopTitleURL", WorkshopTitleURL);
				param[5] = new SqlParameter("@SmallImg", SmallImg);
				param[6] = new SqlParameter("@SmallDescription", SmallDescription);
				param[7] = new SqlParameter("@Descriptions", Descriptions);
				param[8] = new SqlParameter("@ActiveStatus", ActiveStatus);
				param[9] = new SqlParameter("@PostedDate", PostedDate);
				param[10] = new SqlParameter("@Updatedby", UpdatedBy);
				param[11] = new SqlParameter("@Updatedon", UpdatedOn);
				param[12] = new SqlParameter("@MetaTitle", MetaTitle);
				param[13] = new SqlParameter("@MetaKeywords", MetaKeywords);
				param[14] = new SqlParameter("@MetaDescriptions", MetaDescriptions);
				param[15] = new SqlParameter("@LargeImg", LargeImg);
                param[16] = new SqlParameter("@MetaSchema", MetaSchema);
                param[17] = new SqlParameter("@WorkshopPrice", WorkshopPrice);
                param[18] = new SqlParameter("@WorkshopPriceForMember", WorkshopPriceForMember);
                param[19] = new SqlParameter("@WorkshopTableOfContents", WorkshopTableOfContents);
                param[20] = new SqlParameter("@WorkshopBrochure", WorkshopBrochure);
                param[21] = new SqlParameter("@ThirdPartyLink", ThirdPartyLink);
                param[22] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);

				return ObjSql.ExcuteProce("Mst_Sp_WorkshopData", param);
			}
			catch (Exception ee)
			{
				ObjEx.PublishError("Error in procedure UpdateWorkshopDataByWorkshopID()", ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}	
			// Failure value; it cannot be told apart from a procedure result of 0.
			return 0;
        }
 
		/// <summary>
		/// Sends only WorkshopID, so a new instance with just that property set is enough. Returns
		/// the ExcuteProce result, or 0 after a logged exception.
		/// </summary>
		public int DeleteWorkshopByWorkshopID()
		{
			SqlParameter[] param=new SqlParameter[2];
			try
			{
				param[0] = new SqlParameter("@Action", "DeleteWorkshopByWorkshopID");
				param[1] = new SqlParameter("@WorkshopID", WorkshopID);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopData", param);
			}
			catch(Exception ee)
			{
				ObjEx.PublishError("Error in procedure DeleteWorkshopByWorkshopID()",ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		/// <summary>
		/// Sends the same WorkshopTitle and UpdatedBy pair as the grid listing. Which rows change,
		/// and to what status, is decided by the procedure's branch for this action.
		/// </summary>
		public int UpdateStatusInBulkByAdmin()
		{
            // Three slots match the three assignments below.
            SqlParameter[] param = new SqlParameter[3];
			try
			{
				param[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
				param[1] = new SqlParameter("@WorkshopTitle", WorkshopTitle);
				param[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
				return ObjSql.ExcuteProce("Mst_Sp_WorkshopData", param);
			}
			catch(Exception ee)
			{
				ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()",ee);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
        }

        /// <summary>
        /// Returns the DataSet built by GetDsetProc, filtered by DisplayForUserOrPublic and
        /// WorkshopCategoryID. Both properties default to 0 when they are not set, and that 0 is
        /// sent as is.
        /// </summary>
        public DataSet SelectAllActiveWorkshopDataForFrontEndListing()
        {
            SqlParameter[] param = new SqlParameter[3];
            try
            {
                param[0] = new SqlParameter("@Action", "SelectAllActiveWorkshopDataForFrontEndListing");
                param[1] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                param[2] = new SqlParameter("@WorkshopCategoryID", WorkshopCategoryID);
                return ObjSql.GetDsetProc("Mst_Sp_WorkshopData", param);
            }
            catch (Exception ee)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveWorkshopDataForFrontEndListing()", ee);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only when the catch ran, so a null DataSet means the query threw and the
            // error was logged.
            return null;
        }
	}
}
