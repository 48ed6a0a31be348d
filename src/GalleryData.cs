/*
 * Maps gallery records to and from a stored procedure and pushes the results into Web Forms
 * controls or returns them to the caller. Callers set the public properties on a GalleryData
 * instance and then call one method. Each method builds an array of SqlParameter objects whose
 * first entry is an @Action value that picks the operation. The array goes to one of the ObjSql
 * helpers. Any exception is caught and handed to ObjEx.PublishError, and ObjSql.Disconnect runs in
 * a finally block after every call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls.WebParts;
using Utility;

namespace Component
{
    /// <summary>
    /// A property bag plus data methods. Property values stay on the instance between calls, so a
    /// reused instance sends whatever was set last unless the caller overwrites it.
    /// </summary>
    public class GalleryData
    {
        /// <summary>
        /// Shared by every method. Each method calls ObjSql.Disconnect in its finally block, so
        /// that call runs after every operation, whether the operation threw or not.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        /// <summary>
        /// Every method catches any Exception and passes it to PublishError along with a label
        /// string, so exceptions from the procedure call do not reach the caller from inside the
        /// try block.
        /// </summary>
        ManageException ObjEx = new ManageException();
        /// <summary>
        /// Stays 0 until set. SelectGalleryByID, UpdateGalleryByID, UpdateGalleryDisplayOrder and
        /// DeletGalleryByID all read it, so it must be set before those calls.
        /// </summary>
        int _GalleryID;
        int _GalleryCategoryID;
        /// <summary>
        /// String fields start as string.Empty rather than null, so an unset property is still sent
        /// as a non-null parameter value.
        /// </summary>
        string _GalleryName = string.Empty;
        string _GalleryNameURL = string.Empty;
        string _GalleryImage = string.Empty;
        int _displayOrder;
        int _activeStatus;
        string _updatedBy = string.Empty;
        /// <summary>
        /// Captured once, when the instance is constructed, not when a save runs. An instance built
        /// at 10:00 and saved at 10:05 still holds 10:00 UTC unless this is reassigned.
        /// </summary>
        DateTime _updatedOn = DateTime.UtcNow;
        string _metaTitle = string.Empty;
        string _metaKeywords = string.Empty;
        string _metaDescriptions = string.Empty;
        string _MetaSchema = string.Empty;
        int _DisplayForUserOrPublic;

        public int GalleryID
        {
            get { return _GalleryID; }
            set { _GalleryID = value; }
        }
        public int GalleryCategoryID
        {
            get { return _GalleryCategoryID; }
            set { _GalleryCategoryID = value; }
        }

        public string GalleryName
        {
            get { return _GalleryName; }
            set { _GalleryName = value; }
        }
        public string GalleryNameURL
        {
            get { return _GalleryNameURL; }
            set { _GalleryNameURL = value; }
        }
        public string GalleryImage
        {
            get { return _GalleryImage; }
            set { _GalleryImage = value; }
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
        public int DisplayForUserOrPublic
        {
            get { return _DisplayForUserOrPublic; }
            set { _DisplayForUserOrPublic = value; }
        }

        /// <summary>
        /// Sends the current GalleryName and UpdatedBy values with the action and hands the grid,
        /// the procedure name and the parameters to ObjSql.GdBind_SNO. The grid is filled by that
        /// call and nothing is returned.
        /// </summary>
        public void SelectAllGallery(GridView GalleryGrid)
        {
            SqlParameter[] arrParam = new SqlParameter[3];
            try
            {
                // Each array is sized to exactly the number of parameters filled. Adding a
                // parameter without growing the array throws IndexOutOfRangeException, which the
                // catch below would then publish.
                arrParam[0] = new SqlParameter("@Action", "SelectAllGallery");
                arrParam[1] = new SqlParameter("@GalleryName", GalleryName);
                arrParam[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(GalleryGrid, "Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        /// <summary>
        /// Only the action is sent. DdBing receives "GalleryName" as the text field and "GalleryID"
        /// as the value field, so the procedure's result must expose columns with those names.
        /// </summary>
        public void SelectAllGalleryForDD(DropDownList DdGallery, string GalleryName, string GalleryID)
        {
            SqlParameter[] arrParam = new SqlParameter[1];
            try
            {             
                    arrParam[0] = new SqlParameter("@Action", "SelectAllGalleryForDD");
                ObjSql.DdBing(DdGallery, "Mst_Sp_Gallery", "GalleryName", "GalleryID", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure BindDdGallery()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

        public SqlDataReader SelectGalleryByID()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "SelectGalleryByID");
                arrParam[1] = new SqlParameter("@GalleryID", GalleryID);
                return ObjSql.GetDatareaderProc("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure GetGalleryData()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        /// <summary>
        /// GalleryID is not sent here. The other seven properties plus the action make eight
        /// parameters. The int result is whatever ExcuteProce returns for this call.
        /// </summary>
        public int SaveNewGallery()
        {
            SqlParameter[] arrParam = new SqlParameter[8];
            try
            {
                // Metadata properties and UpdatedBy are not part of this parameter set, so values
                // assigned to them are not passed when saving.
                arrParam[0] = new SqlParameter("@Action", "SaveNewGallery");
                arrParam[1] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);
                arrParam[2] = new SqlParameter("@GalleryName", GalleryName);
                arrParam[3] = new SqlParameter("@GalleryNameURL", GalleryNameURL);
                arrParam[4] = new SqlParameter("@GalleryImage", GalleryImage);
                arrParam[5] = new SqlParameter("@DisplayOrder", DisplayOrder);
                arrParam[6] = new SqlParameter("@ActiveStatus", ActiveStatus);
                arrParam[7] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure SaveGallery()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        public int UpdateGalleryByID()
        {
            SqlParameter[] arrParam = new SqlParameter[9];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "UpdateGalleryByID");
                arrParam[1] = new SqlParameter("@GalleryCategoryID", GalleryCategoryID);
                arrParam[2] = new SqlParameter("@GalleryName", GalleryName);
                arrParam[3] = new SqlParameter("@GalleryNameURL", GalleryNameURL);
                arrParam[4] = new SqlParameter("@GalleryImage", GalleryImage);
                arrParam[5] = new SqlParameter("@DisplayOrder", DisplayOrder);
                arrParam[6] = new SqlParameter("@ActiveStatus", ActiveStatus);
                arrParam[7] = new SqlParameter("@DisplayForUserOrPublic", DisplayForUserOrPublic);
                arrParam[8] = new SqlParameter("@GalleryID", GalleryID);
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure UpdateGalleryByID()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Sends one GalleryID and its DisplayOrder per call. Swapping two galleries, say ID 7 at
        /// order 2 and ID 9 at order 3, takes two calls: one with 7 and 3, then one with 9 and 2.
        /// </summary>
        public int UpdateGalleryDisplayOrder()
        {
            SqlParameter[] arrParam = new SqlParameter[3];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "UpdateGalleryDisplayOrder");
                arrParam[1] = new SqlParameter("@GalleryID", GalleryID);
                arrParam[2] = new SqlParameter("@DisplayOrder", DisplayOrder);
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Only GalleryID is sent with the action, so any other property values on the instance
        /// have no effect here.
        /// </summary>
        public int DeletGalleryByID()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "DeletGalleryByID");
                arrParam[1] = new SqlParameter("@GalleryID", GalleryID);
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure DeletGalleryByID()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }

        /// <summary>
        /// Only the action is sent. The int returned is ExcuteProce's result for this call, so any
        /// caller that derives the next order value from it depends on what ExcuteProce reports.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] arrParam = new SqlParameter[1];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        //*********method for manage crud by admin section puspose only end******************************

        public int UpdateStatusInBulkByAdmin()
        {
            // Sends GalleryName and UpdatedBy with the action and returns ExcuteProce's int. Which
            // rows change and to what status is decided by the procedure branch, not by this
            // method.
            SqlParameter[] arrParam = new SqlParameter[3];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                arrParam[1] = new SqlParameter("@GalleryName", GalleryName);
                arrParam[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", err);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        #region "For FrondEnd value assaigned below"
        /// <summary>
        /// Needs no properties set, since only the action is sent. Returns the DataSet from
        /// GetDsetProc for the public listing page.
        /// </summary>
        public DataSet SelectAllActiveGalleryDataForFrontEndListing()
        {
            SqlParameter[] arrParam = new SqlParameter[1];
            try
            {
                arrParam[0] = new SqlParameter("@Action", "SelectAllActiveGalleryDataForFrontEndListing");
                return ObjSql.GetDsetProc("Mst_Sp_Gallery", arrParam);
            }
            catch (Exception err)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveGalleryDataForFrontEndListing()", err);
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
