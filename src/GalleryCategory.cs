/*
 * Manages gallery category records through the Mst_Sp_GalleryCategory stored procedure, and
 * @Action chooses listing, lookup, insert, update, reordering, deletion or the bulk status call.
 * Two methods fill a passed-in GridView or DropDownList through ObjSql; the rest return a
 * SqlDataReader or an int from the helper. Each method reads the current property values, so the
 * properties a call sends must be set first. Any caught exception is logged through ObjEx and the
 * method returns 0 or null, or simply returns for the void binders. ObjSql.Disconnect runs in
 * every method's finally block.
 */
namespace Component
{
    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI.WebControls;


    public class GalleryCategory
    {
        #region variables

        private int _GalleryCategoryID;
        private string _GalleryCategoryName=string.Empty;
        private string _GalleryCategoryNameURL=string.Empty;
        private string _GalleryCategoryImages = string.Empty;
        /// <summary>
        /// DisplayOrder and ActiveStatus are ints that start at 0, so a save or update with them
        /// unset sends 0 for both.
        /// </summary>
        private int _displayOrder;
        private int _activeStatus;
        private string _updatedBy = string.Empty;
        private DateTime _updatedOn = DateTime.UtcNow;
      
        private string _metaTitle=string.Empty;
        private string _metaKeywords=string.Empty;
        private string _metaDescriptions=string.Empty;
        private string _MetaSchema=string.Empty;

        /// <summary>
        /// These helper instances are created with each GalleryCategory and are shared by all of
        /// its methods.
        /// </summary>
        Utility.Connect ObjSql = new Utility.Connect();
        Utility.CommanFunction ObjComm = new Utility.CommanFunction();
        Utility.ManageException ObjEx = new Utility.ManageException();

        #endregion
        #region Constructor
        public GalleryCategory()
        {
        }

        #endregion

        #region properties
        public int GalleryCategoryID
        {
            set { _GalleryCategoryID = value;}
            get { return _GalleryCategoryID; }
        }

        public string GalleryCategoryName
        {
            set { _GalleryCategoryName = value; }
            get { return _GalleryCategoryName; }
        }

        public string GalleryCategoryNameURL
        {
            set { _GalleryCategoryNameURL = value; }
            get { return _GalleryCategoryNameURL; }
        }

        public string GalleryCategoryImages
        {
            set { _GalleryCategoryImages = value; }
            get { return _GalleryCategoryImages; }
        }
        public int DisplayOrder
        {
            set { _displayOrder = value; }
            get { return _displayOrder; }
        }
        public int ActiveStatus
        {
            set { _activeStatus = value; }
            get { return _activeStatus; }
        }

        public string UpdatedBy
        {
            set { _updatedBy = value; }
            get { return _updatedBy; }
        }
        public DateTime UpdatedOn
        {
            set { _updatedOn = value; }
            get { return _updatedOn; }
        }

        public string MetaTitle
        {
            set { _metaTitle = value; }
            get { return _metaTitle; }
        }

        public string MetaKeywords
        {
            set { _metaKeywords = value; }
            get { return _metaKeywords; }
        }
        public string MetaDescriptions
        {
            set { _metaDescriptions = value; }
            get { return _metaDescriptions; }
        }

        public string MetaSchema
        {
            set { _MetaSchema = value; }
            get { return _MetaSchema; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sends GalleryCategoryName and UpdatedBy with the list action and lets GdBind_SNO bind
        /// the result to the given grid. Nothing is returned, so a failure shows only through
        /// PublishError.
        /// </summary>
        public void SelectAllGalleryCategory(GridView GalleryCategoryGrid)
        {
            SqlParameter[] P = new SqlParameter[3];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectAllGalleryCategory");
                P[1] = new SqlParameter("@GalleryCategoryName", GalleryCategoryName);
                P[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(GalleryCategoryGrid, "Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
        }


       /// <summary>
       /// Binds the drop-down through DdBing, naming the GalleryCategoryName and GalleryCategoryID
       /// columns as literal strings. Only the action parameter goes to the procedure.
       /// </summary>
       public void SelectAllGalleryCategoryForDD(DropDownList DdGalleryCategory, string GalleryCategoryName,string GalleryCategoryID)
        {
            SqlParameter[] P = new SqlParameter[1];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectAllGalleryCategoryForDD");

                ObjSql.DdBing(DdGalleryCategory, "Mst_Sp_GalleryCategory", "GalleryCategoryName", "GalleryCategoryID", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure BindDdGalleryCategory()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
        }

        /// <summary>
        /// Returns the SqlDataReader for the category keyed on GalleryCategoryID, or null after a
        /// caught exception, so callers must check for null before reading.
        /// </summary>
        public SqlDataReader SelectGalleryCategoryByID()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectGalleryCategoryByID");
                P[1] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);


                return ObjSql.GetDatareaderProc("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure GetGalleryCategoryData()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return null;
        }

        /// <summary>
        /// Inserts a category with five fields and sends no GalleryCategoryID. It returns the int
        /// from ExcuteProce, or 0 after a caught exception.
        /// </summary>
        public int SaveNewGalleryCategory()
        {
            SqlParameter[] P = new SqlParameter[6];
            try
            {
                P[0] = new SqlParameter("@Action", "SaveNewGalleryCategory");
                P[1] = new SqlParameter("@GalleryCategoryName", GalleryCategoryName);
                P[2] = new SqlParameter("@GalleryCategoryNameURL", GalleryCategoryNameURL);
                P[3] = new SqlParameter("@GalleryCategoryImages", GalleryCategoryImages);
                P[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                P[5] = new SqlParameter("@ActiveStatus", ActiveStatus);

                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SaveGalleryCategory()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Sends the same five fields as the save, with GalleryCategoryID last. If
        /// GalleryCategoryID is not set, the value 0 is sent as the key.
        /// </summary>
        public int UpdateGalleryCategoryByID()
        {
            SqlParameter[] P = new SqlParameter[7];
            try
            {
                P[0] = new SqlParameter("@Action", "UpdateGalleryCategoryByID");
                P[1] = new SqlParameter("@GalleryCategoryName", GalleryCategoryName);
                P[2] = new SqlParameter("@GalleryCategoryNameURL", GalleryCategoryNameURL);
                P[3] = new SqlParameter("@GalleryCategoryImages", GalleryCategoryImages);
                P[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                P[5] = new SqlParameter("@ActiveStatus", ActiveStatus); 
                P[6] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);

                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure UpdateGalleryCategoryByID()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Changes only the display order of one category. For example, GalleryCategoryID 3 with
        /// DisplayOrder 2 sends just those two values along with the action.
        /// </summary>
        public int UpdateGalleryCategoryDisplayOrder()
        {
            SqlParameter[] P = new SqlParameter[3];
            try
            {
                P[0] = new SqlParameter("@Action", "UpdateGalleryCategoryDisplayOrder");
                P[1] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);
                P[2] = new SqlParameter("@DisplayOrder", DisplayOrder);

                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Deletes by GalleryCategoryID alone. It returns 0 both after a caught exception and when
        /// ExcuteProce itself returns 0, so the two cases look the same to the caller.
        /// </summary>
        public int DeletGalleryCategoryByID()
        {
            SqlParameter[] P = new SqlParameter[2];
            try
            {
                P[0] = new SqlParameter("@Action", "DeletGalleryCategoryByID");
                P[1] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);


                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure DeletGalleryCategoryByID()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Reads the value through ExcuteProce rather than a reader or DataSet, so it arrives as
        /// the helper's int. After a caught exception 0 is returned.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] P = new SqlParameter[1];
            try
            {
                P[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");

                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", Ex);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Sends GalleryCategoryName and UpdatedBy with the bulk status action. Unlike
        /// UpdateGalleryCategoryByID, it sends no GalleryCategoryID and no ActiveStatus.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] P = new SqlParameter[3];
            try
            {
                P[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                P[1] = new SqlParameter("@GalleryCategoryName", GalleryCategoryName);
                P[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
              

                return ObjSql.ExcuteProce("Mst_Sp_GalleryCategory", P);
            }
            catch (Exception Ex)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", Ex);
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
