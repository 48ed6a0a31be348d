/*
 * Holds one testimonial record as settable properties and sends those values to the
 * Mst_Sp_Testimonial stored procedure, which every method here calls with an @Action string naming
 * the operation. A caller first sets the properties the chosen method reads, for example
 * TestimonialID before SelectTestimonialByID or DeletTestimonialByID, and then calls it, so the
 * instance's state is the input to each call. Each method builds a fixed-size SqlParameter array,
 * hands it to the Connect helper in ObjSql, passes any exception to ObjEx.PublishError instead of
 * rethrowing, and calls ObjSql.Disconnect in a finally block. A failed call therefore shows up to
 * the caller only as 0, null or, for the grid and drop-down binders, no result at all.
 */
using System;
using Utility;
using System.Data;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
namespace Component
{
    public class TestimonialData
    {
        private int _TestimonialID;
        /// <summary>
        /// String fields start as string.Empty, so any property left unset reaches the procedure as
        /// an empty string rather than as null.
        /// </summary>
        private string _TestimonialName = string.Empty;
        private string _TestimonialNameURL = string.Empty;
        private string _TestimonialImages = string.Empty;
        private string _TestimonialPunchline = string.Empty;
        private string _TestimonialVideo = string.Empty;
        private string _TestimonialMessage = string.Empty;
        /// <summary>
        /// The four int flags default to 0, which is the value SaveNewTestimonial and
        /// UpdateTestimonialByID send for any of them left unset.
        /// </summary>
        private int _displayOrder;
        private int _activeStatus;
        private int _DisplayOnHome;
        private int _displayOnConferences;
        private string _updatedBy = string.Empty;
        /// <summary>
        /// Captured once when the instance is built, so it holds the UTC creation time until
        /// UpdatedOn is assigned.
        /// </summary>
        private DateTime _updatedOn = DateTime.UtcNow;
        private string _metaTitle = string.Empty;
        private string _metaKeywords = string.Empty;

        private string _metaDescriptions = string.Empty;
        private string _MetaSchema = string.Empty;

        /// <summary>
        /// Each instance creates its own helpers; ObjSql makes every procedure call below, and
        /// ObjEx receives every caught exception.
        /// </summary>
        Connect ObjSql = new Connect();
        CommanFunction ObjComm = new CommanFunction();
        ManageException ObjEx = new ManageException();

        public TestimonialData()
		{
             
		}
        public int TestimonialID
        {
            get { return _TestimonialID; }
            set { _TestimonialID = value; }
        }
        public string TestimonialName
        {
            get { return _TestimonialName; }
            set { _TestimonialName = value; }
        }
        public string TestimonialNameURL
        {
            get { return _TestimonialNameURL; }
            set { _TestimonialNameURL = value; }
        }
        public string TestimonialImages
        {
            get { return _TestimonialImages; }
            set { _TestimonialImages = value; }
        }
        public string TestimonialPunchline
        {
            get { return _TestimonialPunchline; }
            set { _TestimonialPunchline = value; }
        }
        public string TestimonialVideo
        {
            get { return _TestimonialVideo; }
            set { _TestimonialVideo = value; }
        }
        public string TestimonialMessage
        {
            get { return _TestimonialMessage; }
            set { _TestimonialMessage = value; }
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
        public int DisplayOnConferences
        {
            get { return _displayOnConferences; }
            set { _displayOnConferences = value; }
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



        /// <summary>
        /// Binds the given grid through GdBind_SNO with action SelectAllTestimonial, also sending
        /// TestimonialName and UpdatedBy as currently set on this instance. Nothing is returned, so
        /// a failure is visible only through the published error.
        /// </summary>
        public void SelectAllTestimonial(GridView TestimonialGrid)
        {
            // The array length must equal the number of slots filled below; when adding a
            // parameter, grow the size and add the assignment together.
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllTestimonial");
                Params[1] = new SqlParameter("@TestimonialName", TestimonialName);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                ObjSql.GdBind_SNO(TestimonialGrid, "Mst_Sp_Testimonial", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SelectAll()", er);
                return;
            }
            finally
            {
                // finally runs on both the normal path and after the catch's return, so Disconnect
                // is called either way.
                ObjSql.Disconnect();
            }
        }
        public void SelectAllTestimonialForDD(DropDownList DdTestimonial, string TestimonialName, string TestimonialID)
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllTestimonialForDD");
                ObjSql.DdBing(DdTestimonial, "Mst_Sp_Testimonial", "TestimonialName", "TestimonialID", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure BindDdTestimonial()", er);
                return;
            }
            finally
            {
                ObjSql.Disconnect();
            }
        }

     
        /// <summary>
        /// Fetches one testimonial by the TestimonialID property, which must be set first. The
        /// return expression is evaluated before finally calls Disconnect, so the caller receives
        /// the reader from GetDatareaderProc. On an exception the method falls through to return
        /// null, so callers must check for null before reading.
        /// </summary>
        public SqlDataReader SelectTestimonialByID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectTestimonialByID");
                Params[1] = new SqlParameter("@TestimonialID", TestimonialID);
                return ObjSql.GetDatareaderProc("Mst_Sp_Testimonial", Params);

            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure GetTestimonialData()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only when the catch has handled an exception.
            return null;
        }
        /// <summary>
        /// Inserts a testimonial from the ten content and flag properties; TestimonialID and
        /// UpdatedBy are not sent. For example, with only TestimonialName set, the other five
        /// strings go as "" and the four int flags go as 0. Returns the int from ExcuteProce, or 0
        /// after a caught exception.
        /// </summary>
        public int SaveNewTestimonial()
        {
            SqlParameter[] Params = new SqlParameter[11];
            try
            {
                Params[0] = new SqlParameter("@Action", "SaveNewTestimonial");
                Params[1] = new SqlParameter("@TestimonialName", TestimonialName);
                Params[2] = new SqlParameter("@TestimonialNameURL", TestimonialNameURL);
                Params[3] = new SqlParameter("@TestimonialImages", TestimonialImages); 
                Params[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Params[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[6] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                Params[7] = new SqlParameter("@DisplayOnConferences", DisplayOnConferences);
                Params[8] = new SqlParameter("@TestimonialPunchline", TestimonialPunchline);
                Params[9] = new SqlParameter("@TestimonialVideo", TestimonialVideo);
                Params[10] = new SqlParameter("@TestimonialMessage", TestimonialMessage);
                // ExcuteProce's result is captured before the finally block runs Disconnect.
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SaveTestimonial()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        public int UpdateTestimonialByID()
        {
            SqlParameter[] Params = new SqlParameter[12];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateTestimonialByID");
                Params[1] = new SqlParameter("@TestimonialName", TestimonialName);
                Params[2] = new SqlParameter("@TestimonialNameURL", TestimonialNameURL);
                Params[3] = new SqlParameter("@TestimonialImages", TestimonialImages); 
                Params[4] = new SqlParameter("@DisplayOrder", DisplayOrder);
                Params[5] = new SqlParameter("@ActiveStatus", ActiveStatus);
                Params[6] = new SqlParameter("@DisplayOnHome", DisplayOnHome);
                Params[7] = new SqlParameter("@DisplayOnConferences", DisplayOnConferences);
                Params[8] = new SqlParameter("@TestimonialPunchline", TestimonialPunchline);
                Params[9] = new SqlParameter("@TestimonialVideo", TestimonialVideo);
                Params[10] = new SqlParameter("@TestimonialMessage", TestimonialMessage);
                Params[11] = new SqlParameter("@TestimonialID", TestimonialID);               
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateTestimonialByID()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends only TestimonialID and the new DisplayOrder, so both properties must be set before
        /// calling; every other property is ignored.
        /// </summary>
        public int UpdateTestimonialDisplayOrder()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateTestimonialDisplayOrder");
                Params[1] = new SqlParameter("@TestimonialID", TestimonialID);
                Params[2] = new SqlParameter("@DisplayOrder", DisplayOrder);              
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateMainMenuDisplayOrder()", er); 
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        public int DeletTestimonialByID()
        {
            SqlParameter[] Params = new SqlParameter[2];
            try
            {
                Params[0] = new SqlParameter("@Action", "DeletTestimonialByID");
                Params[1] = new SqlParameter("@TestimonialID", TestimonialID);
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure DeletTestimonialByID()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Returns the int that ExcuteProce yields for the SelectMaxDisplayOrder action. A caught
        /// exception also yields 0.
        /// </summary>
        public int SelectMaxDisplayOrder()
        {
            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectMaxDisplayOrder");
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure SelectMaxDisplayOrder()", er);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return 0;
        }
        /// <summary>
        /// Sends TestimonialName and UpdatedBy with the bulk action; no ID is passed, so the row
        /// selection rests on those two values and on the procedure.
        /// </summary>
        public int UpdateStatusInBulkByAdmin()
        {
            SqlParameter[] Params = new SqlParameter[3];
            try
            {
                Params[0] = new SqlParameter("@Action", "UpdateStatusInBulkByAdmin");
                Params[1] = new SqlParameter("@TestimonialName", TestimonialName);
                Params[2] = new SqlParameter("@UpdatedBy", UpdatedBy);
                return ObjSql.ExcuteProce("Mst_Sp_Testimonial", Params);
            }
            catch (Exception er)
            {
                ObjEx.PublishError("Error in procedure UpdateStatusInBulkByAdmin()", er);
            }
            finally
            {
                ObjSql.Disconnect();

            }
            return 0;
        }

        /// <summary>
        /// Returns the DataSet from GetDsetProc for this action. No row count is sent from here;
        /// the action string alone selects the query. Returns null after a caught exception, so
        /// callers that bind the result must test for null.
        /// </summary>
        public DataSet SelectTop5ActiveTestimonialByDisplayOnHome()
        {

            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectTop5ActiveTestimonialByDisplayOnHome");
                return ObjSql.GetDsetProc("Mst_Sp_Testimonial", Params);
            }
            catch (Exception Exp)
            {
                ObjEx.PublishError("Error in procedure SelectTop5ActiveTestimonialByDisplayOnHome()", Exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            // Reached only after the catch, which gives null rather than an empty DataSet.
            return null;
        }
        public DataSet SelectTop6ActiveTestimonialByDisplayOnConferences()
        {

            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectTop6ActiveTestimonialByDisplayOnConferences");
                return ObjSql.GetDsetProc("Mst_Sp_Testimonial", Params);
            }
            catch (Exception Exp)
            {
                ObjEx.PublishError("Error in procedure SelectTop6ActiveTestimonialByDisplayOnConferences()", Exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

        public DataSet SelectAllActiveTestimonial()
        {

            SqlParameter[] Params = new SqlParameter[1];
            try
            {
                Params[0] = new SqlParameter("@Action", "SelectAllActiveTestimonial");
                return ObjSql.GetDsetProc("Mst_Sp_Testimonial", Params);
            }
            catch (Exception Exp)
            {
                ObjEx.PublishError("Error in procedure SelectAllActiveTestimonial()", Exp);
            }
            finally
            {
                ObjSql.Disconnect();
            }
            return null;
        }

    }
}
