/*
 * Holds one client logo record as properties and reads or writes it through ObjSql. Each method
 * passes a parameter array under the name Mst_Sp_ClientLogo, with an @Action string that differs
 * from method to method. The caller sets the needed properties and then calls one method, which
 * binds a GridView or DropDownList, returns a SqlDataReader or DataSet, or returns an int. A
 * caught exception goes to ObjEx.PublishError and the method returns 0 or null, and
 * ObjSql.Disconnect runs in every finally block.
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
	public class ClientLogo
	{
		// criate Object Of The Clss Connect From Database
		Connect ObjSql = new Connect();
		// Create Object Of The Clss CommanFunction
		CommanFunction ObjComm = new CommanFunction();
		// Criate Object Of The Clss ManageException To Error Messages
		ManageException ObjEx = new ManageException();

		/// <summary>
		/// _ClientLogoID defaults to 0. The select-by-ID, update, reorder and delete methods send
		/// it, but SaveNewClientLogo does not.
		/// </summary>
		private int _ClientLogoID = 0;
		private string _ClientLogoName = string.Empty;
		private string _ClientLogoNameURL = string.Empty;
		private string _ClientLogoImages = string.Empty;
		private string _clientDescriptions = string.Empty;
		private int _displayOrder = 0;
		private int _activeStatus = 0;
		private int _DisplayOnHome = 0;
		private string _updatedBy = string.Empty;
		private DateTime _updatedOn = DateTime.UtcNow;
		private string _metaTitle = string.Empty;
		private string _metaKeywords = string.Empty;
		private string _metaDescriptions = string.Empty;
		private string _MetaSchema = string.Empty;

		public ClientLogo()
		{
		}

		#region Properties
		public int ClientLogoID
		{
			get { return _ClientLogoID; }
			set { _ClientLogoID = value; }
		}
		public string ClientLogoName
		{
			get { return _ClientLogoName; }
			set { _ClientLogoName = value; }
		}
		public string ClientLogoNameURL
		{
			get { return _ClientLogoNameURL; }
			set { _ClientLogoNameURL = value; }
		}

		public string ClientLogoImages
		{
			get { return _ClientLogoImages; }
			set { _ClientLogoImages = value; }
		}
		public string ClientDescriptions
		{
			get { return _clientDescriptions; }
			set { _clientDescriptions = value; }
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
		public int DisplayOnHome
		{
			get { return _DisplayOnHome; }
			set { _DisplayOnHome = value; }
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
		#endregion

		#region EveryOperationRelatedToBindDropdown
		public void SelectAllClientLogo(GridView ClientLogoGrid)
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{

				Param[0] = new SqlParameter("@Action", "SelectAllClientLogo");
				Param[1] = new SqlParameter("@UpdatedBy", this.UpdatedBy);

				ObjSql.GdBind_SNO(ClientLogoGrid, "Mst_Sp_ClientLogo", Param);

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
		/// The column names ClientLogoName and ClientLogoID go to DdBing as literal strings, with
		/// the control and a one-slot parameter array.
		/// </summary>
		public void SelectAllClientLogoForDD(DropDownList DdClientLogo, string ClientLogoName, string ClientLogoID)
		{
			SqlParameter[] Param = new SqlParameter[1];
			try
			{

				Param[0] = new SqlParameter("@Action", "SelectAllClientLogoForDD");
				ObjSql.DdBing(DdClientLogo, "Mst_Sp_ClientLogo", "ClientLogoName", "ClientLogoID", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "BindDdClientLogo()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}

		}
		#endregion

		#region EveryOperationRelatedTOShowDetails
		/// <summary>
		/// Returns the reader from GetDatareaderProc for the current ClientLogoID, or null after a
		/// caught exception, so callers must check before reading.
		/// </summary>
		public SqlDataReader SelectClientLogoByID()
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{

				Param[0] = new SqlParameter("@Action", "SelectClientLogoByID");
				Param[1] = new SqlParameter("@ClientLogoID", this.ClientLogoID);
				return ObjSql.GetDatareaderProc("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "GetClientLogoData()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return null;
		}

		#endregion

		#region EveryOperationRelatedToUpdatingTheDatabase
		public int SaveNewClientLogo()
		{
			SqlParameter[] Param = new SqlParameter[8];
			try
			{
				Param[0] = new SqlParameter("@Action", "SaveNewClientLogo");
				Param[1] = new SqlParameter("@ClientLogoName", this.ClientLogoName);
				Param[2] = new SqlParameter("@ClientLogoNameURL", this.ClientLogoNameURL);
				Param[3] = new SqlParameter("@ClientLogoImages", this.ClientLogoImages);
				Param[4] = new SqlParameter("@ClientDescriptions", this.ClientDescriptions);
				Param[5] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
				Param[6] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
				Param[7] = new SqlParameter("@DisplayOnHome", this.DisplayOnHome);

				return ObjSql.ExcuteProce("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SaveClientLogo()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int UpdateClientLogoByID()
		{
			SqlParameter[] Param = new SqlParameter[9];
			try
			{
				Param[0] = new SqlParameter("@Action", "UpdateClientLogoByID");
				Param[1] = new SqlParameter("@ClientLogoName", this.ClientLogoName);
				Param[2] = new SqlParameter("@ClientLogoNameURL", this.ClientLogoNameURL);
				Param[3] = new SqlParameter("@ClientLogoImages", this.ClientLogoImages);
				Param[4] = new SqlParameter("@ClientDescriptions", this.ClientDescriptions);
				Param[5] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
				Param[6] = new SqlParameter("@ActiveStatus", this.ActiveStatus);
				Param[7] = new SqlParameter("@DisplayOnHome", this.DisplayOnHome);

				Param[8] = new SqlParameter("@ClientLogoID", this.ClientLogoID);
				return ObjSql.ExcuteProce("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "UpdateClientLogoByID()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int UpdateClientLogoDisplayOrder()
		{

			SqlParameter[] Param = new SqlParameter[3];
			try
			{
				Param[0] = new SqlParameter("@Action", "UpdateClientLogoDisplayOrder");
                Param[1] = new SqlParameter("@ClientLogoID", this.ClientLogoID);
				Param[2] = new SqlParameter("@DisplayOrder", this.DisplayOrder);
				return ObjSql.ExcuteProce("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "UpdateMainMenuDisplayOrder()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return 0;
		}

		public int DeletClientLogoByID()
		{
			SqlParameter[] Param = new SqlParameter[2];
			try
			{
				Param[0] = new SqlParameter("@Action", "DeletClientLogoByID");
				Param[1] = new SqlParameter("@ClientLogoID", this.ClientLogoID);
				return ObjSql.ExcuteProce("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "DeletClientLogoByID()" + "", Ex);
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
				return ObjSql.ExcuteProce("Mst_Sp_ClientLogo", Param);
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
		public DataSet SelectTop25ActiveClientLogoByDisplayOnHome()
		{

			SqlParameter[] Param = new SqlParameter[1];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectTop25ActiveClientLogoByDisplayOnHome");
				return ObjSql.GetDsetProc("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SelectTop25ActiveClientLogoByDisplayOnHome()" + "", Ex);
			}
			finally
			{
				ObjSql.Disconnect();
			}
			return null;
		}
		public DataSet SelectAllActiveClientLogo()
		{
			
			SqlParameter[] Param = new SqlParameter[1];
			try
			{
				Param[0] = new SqlParameter("@Action", "SelectAllActiveClientLogo");
				return ObjSql.GetDsetProc("Mst_Sp_ClientLogo", Param);
			}
			catch (Exception Ex)
			{
				ObjEx.PublishError("Error in procedure " + "SelectAllActiveClientLogo()" + "", Ex);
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
