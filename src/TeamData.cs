/*
 * Keeps team records through the stored procedure Mst_Sp_Team. The caller fills the instance
 * properties and calls one method, which copies the fields its @Action needs into a SqlParameter
 * array for the Connect helper. Grid and drop-down methods bind results directly into controls,
 * the by-ID select returns an SqlDataReader and the front-end listing a DataSet, while write
 * methods return ExcuteProce's integer. Each method catches exceptions, publishes them through
 * ManageException, falls back to 0, null or no binding, and calls Disconnect in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Utility;

namespace Component
{
    public class TeamData
    {
        #region "Declaration"

        /// <summary>
        /// Every method in this class ends by calling Disconnect on this helper.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();


        /// <summary>
        /// Has no initializer, so it starts at the int default of 0, like the other integer fields.
        /// </summary>
        private int _TeamID;
        private int _displayOrder = 0;
        private int _activeStatus = 0;
        private int _DisplayOnHome = 0;
        /// <summary>
        /// String fields default to empty strings, so unset values reach the procedure as empty
        /// text rather than as missing parameters. A null assigned through a property would leave
        /// the SqlParameter value null instead.
        /// </summary>
        private string _TeamName = string.Empty;
        private string _TeamNameURL = string.Empty;
        private string _TeamImages = string.Empty;
        private string _TeamType = string.Empty;
        private string _TeamLinkedInLink = string.Empty;
        private string _TeamMessage = string.Empty;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;
        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;
        private string _TeamTwitterLink = string.Empty;

        #endregion

        #region "Property"
        public TeamData()
        {
        }

        public int TeamID
        {
            get
            {

                return _TeamID;
            }

            set
            {
                _TeamID = value;
            }
        }
        public string TeamName
        {
            get
            {

                return _TeamName;
            }

            set
            {
                _TeamName = value;
            }
        }
        public string TeamNameURL
        {
            get
            {

                return _TeamNameURL;
            }

            set
            {
                _TeamNameURL = value;
            }
        }
        public string TeamImages
        {
            get
            {

                return _TeamImages;
            }

            set
            {
                _TeamImages = value;
            }
        }
        public string TeamType
        {
            get
            {

                return _TeamType;
            }

            set
            {
                _TeamType = value;
            }
        }

        public string TeamLinkedInLink
        {
            get
            {

                return _TeamLinkedInLink;
            }

            set
            {
                _TeamLinkedInLink = value;
            }
        }      
        public string TeamMessage
        {
            get
            {

                return _TeamMessage;
            }

            set
            {
                _TeamMessage = value;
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
        public int DisplayOnHome
        {
            get
            {

                return _DisplayOnHome;
            }

            set
            {
                _DisplayOnHome = value;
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
        public string TeamTwitterLink
        {
            get
            {

                return _TeamTwitterLink;
            }

            set
            {
                _TeamTwitterLink = value;
            }
        }

        #endregion
        #region "Methods"
        /// <summary>
        /// Binds team rows into the grid. It also sends the current UpdatedBy and TeamName, which
        /// are empty strings by default, alongside the action, and the procedure decides how to use
        /// them.
        /// </summary>
        public void SelectAllTeam(GridView TeamGrid)
        {
            SqlParameter[] sqlPara = new SqlParameter[3];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectAllTeam");
                sqlPara[1] = new SqlParameter("@UpdatedBy", UpdatedBy);
                sqlPara[2] = new SqlParameter("@TeamName", TeamName);
                // The grid is bound inside GdBind_SNO, so this method returns nothing and a
                // failure shows up only through PublishError.
                ObjSql.GdBind_SNO(TeamGrid, "Mst_Sp_Team", sqlPara);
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

        public void SelectAllTeamForDD(DropDownList DdTeam, string TeamName, string TeamID)
        {
            SqlParameter[] sqlPara = new SqlParameter[1];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectAllTeamForDD");
                ObjSql.DdBing(DdTeam, "Mst_Sp_Team", "TeamName", "TeamID", sqlPara);


            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure BindDdTeam()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Returns a reader for the row matching TeamID, or null after a published error. The
        /// finally block calls Disconnect after the reader is obtained and before the caller
        /// receives it.
        /// </summary>
        public SqlDataReader SelectTeamByID()
        {
            SqlParameter[] sqlPara = new SqlParameter[2];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectTeamByID");
                sqlPara[1] = new SqlParameter("@TeamID", TeamID);
                return ObjSql.GetDatareaderProc("Mst_Sp_Team", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure GetTeamData()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }

            // Only reached when the catch block ran, because a successful call returns inside try.
            return null;
        }       
        /// <summary>
        /// Inserts a team record from ten property values plus the action. The Meta properties,
        /// UpdatedBy and UpdatedOn are not part of the insert.
        /// </summary>
        public int SaveNewTeam()
        {
            // Eleven slots, indices 0 to 10. An array too small for a new parameter throws
            // IndexOutOfRangeException, which is caught, published and turned into a 0 return.
            SqlParameter[] sqlPara = new SqlParameter[11];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SaveNewTeam");
                sqlPara[1] = new SqlParameter("@TeamName", TeamName);
                sqlPara[2] = new SqlParameter("@TeamNameURL", TeamNameURL);
                sqlPara[3] = new SqlParameter("@TeamImages", TeamImages);
                sqlPara[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlPara[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlPara[6] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                sqlPara[7] = new SqlParameter("@TeamType", TeamType);
                sqlPara[8] = new SqlParameter("@TeamLinkedInLink", TeamLinkedInLink);
                sqlPara[9] = new SqlParameter("@TeamTwitterLink", TeamTwitterLink);
                sqlPara[10] = new SqlParameter("@TeamMessage", TeamMessage);
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SaveTeam()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        public int UpdateTeamByID()
        {
            // Twelve slots. @TeamMessage and @TeamTwitterLink swap places compared with
            // SaveNewTeam, and @TeamID sits last at index 11. Each entry carries its own parameter
            // name.
            SqlParameter[] sqlPara = new SqlParameter[12];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "UpdateTeamByID");
                sqlPara[1] = new SqlParameter("@TeamName", TeamName);
                sqlPara[2] = new SqlParameter("@TeamNameURL", TeamNameURL);
                sqlPara[3] = new SqlParameter("@TeamImages", TeamImages);
                sqlPara[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                sqlPara[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                sqlPara[6] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                sqlPara[7] = new SqlParameter("@TeamType", TeamType);
                sqlPara[8] = new SqlParameter("@TeamLinkedInLink", TeamLinkedInLink);
                sqlPara[9] = new SqlParameter("@TeamMessage", TeamMessage);
                sqlPara[10] = new SqlParameter("@TeamTwitterLink", TeamTwitterLink);
                sqlPara[11] = new SqlParameter("@TeamID", TeamID);
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure UpdateTeamByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends only TeamID and DisplayOrder with the action, so the other properties may be left
        /// unset.
        /// </summary>
        public int UpdateTeamDisplayOrder()
        {
            SqlParameter[] sqlPara = new SqlParameter[3];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "UpdateTeamDisplayOrder");
                sqlPara[1] = new SqlParameter("@TeamID", TeamID);
                sqlPara[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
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
        /// <summary>
        /// Deletes the row for TeamID. If TeamID is left at its default, the procedure receives 0.
        /// </summary>
        public int DeletTeamByID()
        {
            SqlParameter[] sqlPara = new SqlParameter[2];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "DeletTeamByID");
                sqlPara[1] = new SqlParameter("@TeamID", TeamID);
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure DeletTeamByID()", ex);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Returns ExcuteProce's integer for this action, or 0 after a published error. A 0 result
        /// therefore cannot by itself be told apart from a failure.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] sqlPara = new SqlParameter[1];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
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
        /// Sends TeamName and UpdatedBy with the bulk-status action; no TeamID is included. These
        /// are the same two values SelectAllTeam sends, so the same property state drives both
        /// calls.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] sqlPara = new SqlParameter[3];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                sqlPara[1] = new SqlParameter("@TeamName", TeamName);
                sqlPara[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_Team", sqlPara);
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
        //Method Of Bind All Active Team
        public DataSet SelectAllActiveTeamDataForFrontEndListing()
        {
            // Returns the DataSet for the front-end listing, or null after a published error. Only
            // @Action is sent, so no property needs setting first.
            SqlParameter[] sqlPara = new SqlParameter[1];
            try
            {
                sqlPara[0] = new SqlParameter("@Action", "SelectAllActiveTeamDataForFrontEndListing");
                return ObjSql.GetDsetProc("Mst_Sp_Team", sqlPara);
            }
            catch (Exception ex)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveTeamDataForFrontEndListing()", ex);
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
