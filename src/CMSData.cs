/*
 * Holds one CMS content record as settable properties and moves it to and from the database
 * through the helper object ObjSql. Callers set the properties first and then call one method.
 * Every method builds a SqlParameter array from those properties, tags it with an @Action string,
 * and passes it with the name Mst_Sp_CMSData to an ObjSql call that binds a GridView or
 * DropDownList, returns a SqlDataReader, or returns an int. A caught exception goes to
 * ObjEx.PublishError and the method returns 0 or null instead of throwing, and ObjSql.Disconnect
 * runs in every finally block.
 */
using System; // Logical Data Type
using System.Data; // For Data Table To Store Value
using System.Web.UI.WebControls;
using System.Web.UI; // Web Controll Refrence
using System.Web;
using System.Data.SqlClient; // Sql Server Refrence
using System.Web.Mail; // Mail Refrence
using Utility; // Create Dll Refrence

namespace Component
{
    /// <summary>
    /// The helper objects and all field values belong to each instance, so every method reads
    /// whatever properties were last set on that same object.
    /// </summary>
    public class CMSData
	{
		// criate Object Of The Clss Connect From Database
		Connect ObjSql = new Connect();
		// Create Object Of The Clss CommanFunction
		CommanFunction ObjComm = new CommanFunction();
		// Criate Object Of The Clss ManageException To Error Messages
		ManageException ObjEx = new ManageException();

		private int _CMSID = 0;
		private string _CMSTitle = string.Empty;
		private string _smallImg = string.Empty;
		private string _largeImg = string.Empty;
		private string _smallDescription = string.Empty;
		private string _descriptions = string.Empty;
		private int _activeStatus = 0;
		private int _DisplayOrder = 0;
		private int _DisplyaOnHome=0;

		private string _CMSTitleURL = string.Empty;

		/// <summary>
		/// Both dates default to the UTC time the instance was built. Save and update send
		/// UpdatedOn, so unless it is set explicitly the value sent is construction time, not call
		/// time.
		/// </summary>
		private DateTime _postedDate = DateTime.UtcNow;
		private string _updatedBy = string.Empty;
		private DateTime _updatedOn = DateTime.UtcNow;
		private string _metaTitle = string.Empty;
		private string _metaKeywords = string.Empty;
		private string _metaDescriptions = string.Empty;
		private string _MetaSchema = string.Empty;

		private string _Banner1Heading = string.Empty;
		private string _Banner1Punchline = string.Empty;
		private string _Banner2Heading  = string.Empty;
		private string _Banner2Punchline = string.Empty;

		public CMSData()
		{
		}

		#region Properties

		public string Banner1Heading
		{
			get { return _Banner1Heading; }
			set { _Banner1Heading = value; }
		}
		public string Banner1Punchline
		{
			get { return _Banner1Punchline; }
			set { _Banner1Punchline = value; }
		}
		public string Banner2Heading
		{
			get { return _Banner2Heading; }
			set { _Banner2Heading = value; }
		}
		public string Banner2Punchline
		{
			get { return _Banner2Punchline; }
			set { _Banner2Punchline = value; }
		}
		public string MetaSchema
		{
			get { return _MetaSchema; }
			set { _MetaSchema = value; }
		}
		public int CMSID
		{
			get { return _CMSID; }
			set { _CMSID = value; }
		}
		public string CMSTitle
		{
			get { return _CMSTitle; }
			set { _CMSTitle = value; }
		}

		public string SmallImg
		{
			get { return _smallImg; }
			set { _smallImg = value; }
		}
		public string LargeImg
		{
			get { return _largeImg; }
			set { _largeImg = value; }
		}

		public string SmallDescription
		{
			get { return _smallDescription; }
			set { _smallDescription = value; }
		}
		public string Descriptions
		{
			get { return _descriptions; }
			set { _descriptions = value; }
		}
		public int ActiveStatus
		{
			get { return _activeStatus; }
			set { _activeStatus = value; }
		}
		public int DisplayOrder
		{
			get { return _DisplayOrder; }
			set { _DisplayOrder = value; }
		}
		public int DisplyaOnHome
		{
			get { return _DisplyaOnHome; }
			set { _DisplyaOnHome = value; }
		}
		public string CMSTitleURL
		{
			get { return _CMSTitleURL; }
			set { _CMSTitleURL = value; }
		}
		public DateTime PostedDate
		{
			get { return _postedDate; }
			set { _postedDate = value; }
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
		#endregion

		#region EveryOperationRelatedToBindDropdown
		public void SelectAllCMSByCMSCMSIDorNot(GridView CMSGrid)
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectAllCMSByCMSCMSIDorNot");
                Param[1] = new SqlParameter("@UpdatedBy", this.UpdatedBy);

				ObjSql.GdBind_SNO(CMSGrid, "Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SelectAll()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
		}
		/// <summary>
		/// The column names CMSTitle and CMSID go to DdBing as literal strings, together with the
		/// control and a one-slot parameter array.
		/// </summary>
		public void SelectAllCMSForDD(DropDownList DdCMS, string CMSTitle, string CMSID)
		{
			SqlParameter[] Param = new SqlParameter[1];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectAllCMSForDD");
				ObjSql.DdBing(DdCMS, "Mst_Sp_CMSData", "CMSTitle", "CMSID", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "BindDdBlogCMS()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
		}
		#endregion

		#region EveryOperationRelatedTOShowDetails
		public SqlDataReader SelectCMSDataByCMSID()
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectCMSDataByCMSID");
				Param[1] = new SqlParameter("@CMSID", this.CMSID);
				return ObjSql.GetDatareaderProc("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "GetCMSData()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return null;
		}

		#endregion

		#region EveryOperationRelatedToUpdatingTheDatabase
		public int SaveNewCMSData()
		{
			SqlParameter[] Param = new SqlParameter[20];
			try
			{

				Param[0] = new SqlParameter("@Action", "SaveNewCMSData");
				Param[1] = new SqlParameter("@CMSTitle", this.CMSTitle);
				Param[2] = new SqlParameter("@CMSTitleURL", this.CMSTitleURL);
				Param[3] = new SqlParameter("@SmallImg", this.SmallImg);
				Param[4] = new SqlParameter("@LargeImg", this.LargeImg);
				Param[5] = new SqlParameter("@SmallDescription", this.SmallDescription);
				Param[6] = new SqlParameter("@Descriptions", this.Descriptions);
				Param[7] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
				Param[8] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
				Param[9] = new SqlParameter("@DisplyaOnHome", this.DisplyaOnHome);
				Param[10] = new SqlParameter("@MetaTitle", this.MetaTitle);
				Param[11] = new SqlParameter("@MetaKeywords", this.MetaKeywords);
				Param[12] = new SqlParameter("@MetaDescriptions", this.MetaDescriptions);
                Param[13] = new SqlParameter("@MetaSchema", this.MetaSchema);
                Param[14] = new SqlParameter("@Banner1Heading", this.Banner1Heading);
                Param[15] = new SqlParameter("@Banner1Punchline", this.Banner1Punchline);
                Param[16] = new SqlParameter("@Banner2Heading", this.Banner2Heading);
                Param[17] = new SqlParameter("@Banner2Punchline", this.Banner2Punchline);
                Param[18] = new SqlParameter("@Updatedby", this.UpdatedBy);
				Param[19] = new SqlParameter("@Updatedon", this.UpdatedOn);
			
				// The int from ExcuteProce is returned unchanged; the catch path returns 0, so a 0
				// result cannot be told apart from a caught failure.
				return ObjSql.ExcuteProce("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SaveNewCMSData()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int UpdateCMSDataByCMSID()
		{
			SqlParameter[] Param = new SqlParameter[21];
			try
			{
				Param[0] = new SqlParameter("@Action", "UpdateCMSDataByCMSID");
				Param[1] = new SqlParameter("@CMSID", this.CMSID);
				Param[2] = new SqlParameter("@CMSTitle", this.CMSTitle);
				Param[3] = new SqlParameter("@CMSTitleURL", this.CMSTitleURL);
				Param[4] = new SqlParameter("@SmallImg", this.SmallImg);
				Param[5] = new SqlParameter("@LargeImg", this.LargeImg);
				Param[6] = new SqlParameter("@SmallDescription", this.SmallDescription);
				Param[7] = new SqlParameter("@Descriptions", this.Descriptions);
				Param[8] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
				Param[9] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
				Param[10] = new SqlParameter("@DisplyaOnHome", this.DisplyaOnHome);
				Param[11] = new SqlParameter("@MetaTitle", this.MetaTitle);
				Param[12] = new SqlParameter("@MetaKeywords", this.MetaKeywords);
				Param[13] = new SqlParameter("@MetaDescriptions", this.MetaDescriptions);
                Param[14] = new SqlParameter("@MetaSchema", this.MetaSchema);
                Param[15] = new SqlParameter("@Banner1Heading", this.Banner1Heading);
                Param[16] = new SqlParameter("@Banner1Punchline", this.Banner1Punchline);
                Param[17] = new SqlParameter("@Banner2Heading", this.Banner2Heading);
                Param[18] = new SqlParameter("@Banner2Punchline", this.Banner2Punchline);
                Param[19] = new SqlParameter("@Updatedby", this.UpdatedBy);
				Param[20] = new SqlParameter("@Updatedon", this.UpdatedOn);

				return ObjSql.ExcuteProce("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "UpdateCMSDataByCMSID()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int UpdateCMSDisplayOrder()
		{
			SqlParameter[] Param = new SqlParameter[3];
			try
			{
				Param[0] = new SqlParameter("@Action", "UpdateCMSDisplayOrder");
				Param[1] = new SqlParameter("@CMSID", this.CMSID);
				Param[2] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
			
				return ObjSql.ExcuteProce("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "UpdateCMSDisplayOrder()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int DeleteCMSByCMSID()
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{
				Param[0] = new SqlParameter("@Action", "DeleteCMSByCMSID");
				Param[1] = new SqlParameter("@CMSID", this.CMSID);
			
				return ObjSql.ExcuteProce("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "DeleteCMSByCMSID()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}
		public int SelectMaxDisplayOrder()
		{
			SqlParameter[] Param = new SqlParameter[1];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
				return ObjSql.ExcuteProce("Mst_Sp_CMSData", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SelectMaxDisplayOrder()" + "", Ex);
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
