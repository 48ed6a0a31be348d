/*
 * Checks the data classes for user types, analysis-and-opinion and conclusion paper categories,
 * their papers, and the links between papers and user types, all against a live store. Each test
 * builds its rows with the SaveNew methods and keeps the returned IDs. It then sets ID, filter or
 * visibility properties on the same or fresh objects and calls update, bulk-toggle, select and
 * delete methods, reading results back through the inherited Read, Rows and Texts helpers. The
 * store is the only shared state. Filtered lists are compared exactly, so each test prefixes its
 * names with a Unique value and expects no other rows to carry that prefix. By-ID, bulk and lookup
 * methods read their arguments from object properties, so those must be set before each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

namespace Component.Tests
{
    /// <summary>
    /// Tests run one after another against the same tables, and rows are never cleaned up.
    /// Exact-list assertions depend on the Unique prefix, while open-ended lists use Contains and
    /// DoesNotContain.
    /// </summary>
    public class PapersTests : Database
    {
        /// <summary>
        /// Saves an active analysis category and returns the ID the save gives back. Url defaults
        /// to an empty string, so tests that only need a category ID pass just a name.
        /// </summary>
        static int AnalysisCategory(string Name, string Url = "")
        {
            return new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name, AnalysisAndOpinionPaperCategoryNameURL = Url, ActiveStatus = 1 }.SaveNewAnalysisAndOpinionPaperCategory();
        }

        /// <summary>
        /// Saves an active conclusion category the same way and returns its new ID.
        /// </summary>
        static int ConclusionCategory(string Name, string Url = "")
        {
            return new ConclusionPaperCategory { ConclusionPaperCategoryName = Name, ConclusionPaperCategoryNameURL = Url, ActiveStatus = 1 }.SaveNewConclusionPaperCategory();
        }

        /// <summary>
        /// Saves an analysis paper and returns its new ID. The defaults, Active 1 and ForUsers 0,
        /// give an active paper that guests may see. Tests pass Active 0 for an inactive paper and
        /// ForUsers 1 for one that only viewers with DisplayForUserOrPublic 1 may see. Category 0
        /// is used where no category row is needed.
        /// </summary>
        static int Analysis(int Category, string Title, int Active = 1, int ForUsers = 0, string Url = "")
        {
            return new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Category, AnalysisAndOpinionPaperTitle = Title, AnalysisAndOpinionPaperTitleURL = Url, ActiveStatus = Active, DisplayForUserOrPublic = ForUsers }.SaveNewAnalysisAndOpinionPaperData();
        }

        /// <summary>
        /// Saves a conclusion paper with the same defaults and meanings as Analysis and returns its
        /// new ID.
        /// </summary>
        static int Conclusion(int Category, string Title, int Active = 1, int ForUsers = 0, string Url = "")
        {
            return new ConclusionPaperData { ConclusionPaperCategoryID = Category, ConclusionPaperTitle = Title, ConclusionPaperTitleURL = Url, ActiveStatus = Active, DisplayForUserOrPublic = ForUsers }.SaveNewConclusionPaperData();
        }

        /// <summary>
        /// Takes one named column from each row and keeps the row order, so Assert.Equal against an
        /// array checks both the values and their sequence. A column name missing from a row throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        static List<object> Column(IEnumerable<Dictionary<string, object>> Rows, string Name)
        {
            return Rows.Select(R => R[Name]).ToList();
        }

        [Fact]
        public void UserTypesAdmin()
        {
            // The prefix later serves as the grid filter, so the exact two-item list asserted
            // below can only hold if no other rows share it.
            string Name = Unique("UserType");
            var Type = new UserType { UserTypeName = Name + " A", UserTypeNameURL = "a", DisplayOrder = 1, ActiveStatus = 1, UpdatedBy = "admin" };
            int First = Type.SaveNewUserType();
            Type.UserTypeName = Name + " B";
            // Saving the same object a second time inserts a new row rather than updating the
            // first one, and the larger second ID shows that keys increase.
            int Second = Type.SaveNewUserType();
            Assert.True(Second > First);

            // The by-ID update and select read UserTypeID from the object, so it is pointed at the
            // second row first. The update returns the affected row count, which is 1 here.
            Type.UserTypeID = Second;
            Type.UserTypeName = Name + " B2";
            Type.ActiveStatus = 0;
            Assert.Equal(1, Type.UpdateUserTypeByID());
            // Single also proves that the ID matches exactly one row.
            var Row = Read(Type.SelectUserTypeByID()).Single();
            Assert.Equal(Name + " B2", Row["UserTypeName"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            // Setting the order to one past the current maximum and reading the maximum back
            // proves the update stored it. For example, a maximum of 7 is written as 8, and
            // SelectMaxDisplayOrder then returns 8.
            Type.DisplayOrder = Type.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Type.UpdateUserTypeDisplayOrder());
            Assert.Equal(Type.DisplayOrder, Type.SelectMaxDisplayOrder());

            var Grid = new GridView();
            // The grid is filtered by the name part set on a fresh object. A, with order 1, comes
            // before B2, which now holds the largest display order.
            new UserType { UserTypeName = Name }.SelectAllUserType(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "UserTypeName"));
            var Dd = new DropDownList();
            // The drop-down uses UserTypeName as text and UserTypeID as value, so each item's
            // value is the ID as a string.
            Type.SelectAllUserTypeForDD(Dd, "UserTypeName", "UserTypeID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.Contains(Name + " B2", Texts(Dd));
            // The admin list keeps the inactive B2, while the active-only admin list on the next
            // line leaves it out.
            Assert.Contains(Name + " B2", Column(Rows(Type.SelectAllUserTypeForAdmin()), "UserTypeName"));
            Assert.DoesNotContain(Name + " B2", Column(Rows(Type.SelectAllActiveUserTypeForAdmin()), "UserTypeName"));

            // The bulk update reads a comma-separated list of IDs from the name property and
            // toggles each listed row. A goes from 1 to 0 and B2 from 0 to 1, and the call returns
            // 2, one per listed row.
            Type.UserTypeName = First + "," + Second;
            Assert.Equal(2, Type.UpdateStatusInBulkByAdmin());
            var Active = Column(Rows(Type.SelectAllActiveUserTypeForAdmin()), "UserTypeName");
            Assert.Contains(Name + " B2", Active);
            Assert.DoesNotContain(Name + " A", Active);

            Type.UserTypeID = First;
            // Deletion is confirmed by the by-ID read coming back empty, not only by the count of
            // 1.
            Assert.Equal(1, Type.DeletUserTypeByID());
            Assert.Empty(Read(Type.SelectUserTypeByID()));

            Fails(0, () => new UserType { UserTypeName = Refused }.SaveNewUserType());
        }

        [Fact]
        public void AnalysisAndOpinionPaperCategoriesAdmin()
        {
            string Name = Unique("Category");
            // MetaTitle is set only at creation. The row read after the update still carries it.
            var Category = new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name + " A", DisplayOrder = 1, ActiveStatus = 1, MetaTitle = "m" };
            int First = Category.SaveNewAnalysisAndOpinionPaperCategory();
            Category.AnalysisAndOpinionPaperCategoryName = Name + " B";
            int Second = Category.SaveNewAnalysisAndOpinionPaperCategory();

            // Updating by ID overwrites the name and URL name and sets the second category
            // inactive.
            Category.AnalysisAndOpinionPaperCategoryID = Second;
            Category.AnalysisAndOpinionPaperCategoryName = Name + " B2";
            Category.AnalysisAndOpinionPaperCategoryNameURL = "b2";
            Category.ActiveStatus = 0;
            Assert.Equal(1, Category.UpdateAnalysisAndOpinionPaperCategoryByID());
            var Row = Read(Category.SelectAnalysisAndOpinionPaperCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["AnalysisAndOpinionPaperCategoryName"]);
            Assert.Equal("b2", Row["AnalysisAndOpinionPaperCategoryNameURL"]);
            Assert.Equal("m", Row["MetaTitle"]);

            // Same worked rule as for user types: the max plus one is written and then read back
            // as the new max.
            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Category.UpdateAnalysisAndOpinionPaperCategoryDisplayOrder());
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            var Grid = new GridView();
            // The grid lists A before B2, in display order, because B2 was just given the largest
            // order.
            new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name }.SelectAllAnalysisAndOpinionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "AnalysisAndOpinionPaperCategoryName"));
            var All = new DropDownList();
            Category.SelectAllAnalysisAndOpinionPaperCategoryForDD(All, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            // Each drop-down item's value is the category ID as a string.
            Assert.Equal(Second.ToString(), All.Items.FindByText(Name + " B2").Value);
            var Active = new DropDownList();
            // The active drop-down is filled from a fresh object with ActiveStatus 1. The inactive
            // B2 is missing from it while A is present.
            new AnalysisAndOpinionPaperCategory { ActiveStatus = 1 }.SelectAllActiveAnalysisAndOpinionPaperCategoryForDD(Active, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            // The ID list goes in through the name property. The toggle makes A inactive and B2
            // active, so the refilled drop-down shows the reverse of the earlier one.
            Category.AnalysisAndOpinionPaperCategoryName = First + "," + Second;
            Assert.Equal(2, Category.UpdateStatusInBulkByAdmin());
            // A new drop-down is used so the items from the first fill cannot mask the result.
            Active = new DropDownList();
            new AnalysisAndOpinionPaperCategory { ActiveStatus = 1 }.SelectAllActiveAnalysisAndOpinionPaperCategoryForDD(Active, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            Assert.Contains(Name + " B2", Texts(Active));
            Assert.DoesNotContain(Name + " A", Texts(Active));

            Category.AnalysisAndOpinionPaperCategoryID = First;
            Assert.Equal(1, Category.DeletAnalysisAndOpinionPaperCategoryByID());
            Assert.Empty(Read(Category.SelectAnalysisAndOpinionPaperCategoryByID()));

            Fails(0, () => new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Refused }.SaveNewAnalysisAndOpinionPaperCategory());
        }

        [Fact]
        public void CategoriesAreFoundByTheirURLName()
        {
            // Four categories share one URL stem with different suffixes, so each lookup only
            // passes if it matches the whole URL name.
            string Url = Unique("url");
            int Analysis1 = AnalysisCategory(Unique("Category"), Url + "-a");
            int Analysis2 = AnalysisCategory(Unique("Category"), Url + "-b");
            int Conclusion1 = ConclusionCategory(Unique("Category"), Url + "-c");
            int Conclusion2 = ConclusionCategory(Unique("Category"), Url + "-d");
            Assert.Equal(Analysis2, new AnalysisAndOpinionPaperCategory().SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL(Url + "-b"));
            // The paper data class also resolves an analysis category ID from its URL name and
            // gives the same ID as the category class.
            Assert.Equal(Analysis1, new AnalysisAndOpinionPaperData().SelectanalysisPaperCategoryIDbyCategoryNameURL(Url + "-a"));
            Assert.Equal(Conclusion2, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url + "-d"));
            Assert.Equal(Conclusion1, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url + "-c"));
        }

        [Fact]
        public void AnalysisAndOpinionPapersAdmin()
        {
            string Category = Unique("Category");
            // A real category row is created so the grid can show its name joined to each paper.
            int CategoryID = AnalysisCategory(Category);
            string Title = Unique("Paper");
            // PostedDate is set only at creation and is later checked to be unchanged by the
            // update.
            var Paper = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = CategoryID, AnalysisAndOpinionPaperTitle = Title + " A", ActiveStatus = 1, PostedDate = new DateTime(2024, 5, 6) };
            int First = Paper.SaveNewAnalysisAndOpinionPaperData();
            Paper.AnalysisAndOpinionPaperTitle = Title + " B";
            int Second = Paper.SaveNewAnalysisAndOpinionPaperData();

            Paper.AnalysisAndOpinionPaperID = Second;
            Paper.AnalysisAndOpinionPaperTitle = Title + " B2";
            Paper.Descriptions = "text";
            Paper.DisplayOnHome = 1;
            Paper.ActiveStatus = 0;
            // The by-ID update returns 1 and writes the new title, description, home flag and
            // inactive status onto the second paper.
            Assert.Equal(1, Paper.UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID());
            var Row = Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()).Single();
            Assert.Equal(Title + " B2", Row["AnalysisAndOpinionPaperTitle"]);
            Assert.Equal("text", Row["Descriptions"]);
            Assert.Equal(1, Row["DisplayOnHome"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(new DateTime(2024, 5, 6), Row["PostedDate"]);

            var Grid = new GridView();
            // The grid filters papers by title part and lists the newest first, so B2, inserted
            // later, comes before A. Both rows carry the joined category name.
            new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperTitle = Title }.SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Column(Rows(Grid), "AnalysisAndOpinionPaperTitle"));
            Assert.Equal(new object[] { Category, Category }, Column(Rows(Grid), "AnalysisAndOpinionPaperCategoryName"));

            // The toggle takes Second from 0 to 1 and First from 1 to 0.
            Paper.AnalysisAndOpinionPaperTitle = First + "," + Second;
            Assert.Equal(2, Paper.UpdateStatusInBulkByAdmin());
            // After the toggle, B2 is active and the newest paper, so it heads the dashboard
            // top-five.
            Assert.Equal(Title + " B2", Rows(Paper.SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard())[0]["AnalysisAndOpinionPaperTitle"]);

            Paper.AnalysisAndOpinionPaperID = First;
            // The object is switched to First to confirm that it went from active to inactive
            // before deleting it.
            Assert.Equal(0, Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Paper.DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID());
            Assert.Empty(Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()));

            Fails(0, () => new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperTitle = Refused }.SaveNewAnalysisAndOpinionPaperData());
        }

        [Fact]
        public void AnalysisAndOpinionPapersFromTheFeed()
        {
            string Title = Unique("Feed");
            // Papers saved through the feed path carry a content ID and no category ID. The same
            // object is reused, with only content ID and title changed between saves.
            var Paper = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperContentID = 501, AnalysisAndOpinionPaperTitle = Title + " A", ActiveStatus = 1, DisplayForUserOrPublic = 1, MetaTitle = "m" };
            int First = Paper.SaveNewAnalysisAndOpinionPaperDataByAPI();
            Paper.AnalysisAndOpinionPaperContentID = 502;
            Paper.AnalysisAndOpinionPaperTitle = Title + " B";
            int Second = Paper.SaveNewAnalysisAndOpinionPaperDataByAPI();
            Assert.True(Second > First);
            Paper.AnalysisAndOpinionPaperID = Second;
            // Reading the second row back shows that the content ID, visibility flag and meta
            // title were stored as given.
            var Row = Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()).Single();
            Assert.Equal(502, Row["AnalysisAndOpinionPaperContentID"]);
            Assert.Equal(Title + " B", Row["AnalysisAndOpinionPaperTitle"]);
            Assert.Equal(1, Row["DisplayForUserOrPublic"]);
            Assert.Equal("m", Row["MetaTitle"]);
        }

        [Fact]
        public void AnalysisAndOpinionPapersOnTheSite()
        {
            int Economy = AnalysisCategory(Unique("Category"));
            int Trade = AnalysisCategory(Unique("Category"));
            string Title = Unique("Paper");
            string Url = Unique("url");
            // The public paper sits in Economy with a URL name. The users-only paper sits in Trade
            // and was inserted later, so it is the newer of the two.
            int Public = Analysis(Economy, Title + " public", Url: Url);
            int Users = Analysis(Trade, Title + " users", ForUsers: 1);
            // The viewer may see users-only papers and is limited to Economy wherever a method
            // filters by category.
            var Viewer = new AnalysisAndOpinionPaperData { DisplayForUserOrPublic = 1, AnalysisAndOpinionPaperCategoryID = Economy };

            // The listing filters by the viewer's category, so only the public paper in Economy is
            // returned.
            Assert.Equal(new object[] { Title + " public" }, Column(Rows(Viewer.SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()), "AnalysisAndOpinionPaperTitle"));
            // The top-five ignores the viewer's category, so both papers appear, newest first.
            // Only the first two rows are checked, because the rest of the five may come from
            // other tests.
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()).Take(2), "AnalysisAndOpinionPaperID"));
            Viewer.AnalysisAndOpinionPaperTitle = Title;
            // The search matches the title part across categories and orders the newest first.
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.AutoSearchTextResultForData()), "AnalysisAndOpinionPaperID"));
            // The URL lookup works within the viewer's category and returns the public paper's ID.
            Assert.Equal(Public, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url));
            Viewer.AnalysisAndOpinionPaperID = Users;
            // The by-ID front-end read returns the Trade paper even though the viewer is set to
            // Economy, so that read does not filter by category.
            Assert.Equal(Title + " users", Read(Viewer.SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()).Single()["AnalysisAndOpinionPaperTitle"]);

            // A conclusion paper read by its category and ID
            string Category = Unique("Category");
            int Conclusions = ConclusionCategory(Category);
            // Outlook B is inserted between A and C. Getting back only B shows that the read
            // narrows to the given ID and not just the category.
            Conclusion(Conclusions, Title + " outlook A");
            int Outlook = Conclusion(Conclusions, Title + " outlook B");
            Conclusion(Conclusions, Title + " outlook C");
            // The analysis data object carries the conclusion category and paper ID in its
            // analysis-named properties.
            var View = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Conclusions, AnalysisAndOpinionPaperID = Outlook };
            var Found = Read(View.SelectConPaperDataByConPaperID()).Single();
            // The returned row has conclusion columns and the joined conclusion category name,
            // compared in the order listed.
            Assert.Equal(new object[] { Outlook, Title + " outlook B", Category }, new[] { "ConclusionPaperID", "ConclusionPaperTitle", "ConclusionPaperCategoryName" }.Select(C => Found[C]));
        }

        [Fact]
        public void AnalysisAndOpinionPaperUserTypes()
        {
            string Name = Unique("UserType");
            int Reader = new UserType { UserTypeName = Name + " reader", ActiveStatus = 1 }.SaveNewUserType();
            int Member = new UserType { UserTypeName = Name + " member", ActiveStatus = 1 }.SaveNewUserType();
            // The linked paper uses category 0. The link object is reused, and only UserTypeID
            // changes between saves.
            var Link = new AnalysisAndOpinionPaperUserType { AnalysisAndOpinionPaperID = Analysis(0, Unique("Paper")), UserTypeID = Reader };
            // Each link save returns a positive value.
            Assert.True(Link.SaveAnalysisAndOpinionPaperUserType() > 0);
            Link.UserTypeID = Member;
            Assert.True(Link.SaveAnalysisAndOpinionPaperUserType() > 0);
            // Links for the paper come back in insertion order, each joined to its user type name.
            var Links = Read(Link.SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID());
            Assert.Equal(new object[] { Reader, Member }, Column(Links, "UserTypeID"));
            Assert.Equal(new object[] { Name + " reader", Name + " member" }, Column(Links, "UserTypeName"));
            // Deleting by paper ID removes both links and returns 2.
            Assert.Equal(2, Link.DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID());
            Assert.Empty(Read(Link.SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()));
        }

        [Fact]
        public void ConclusionPaperCategoriesAdmin()
        {
            string Name = Unique("Category");
            // MetaTitle is set only at creation and is checked after the update to show that it
            // survives.
            var Category = new ConclusionPaperCategory { ConclusionPaperCategoryName = Name + " A", DisplayOrder = 1, ActiveStatus = 1, MetaTitle = "m" };
            int First = Category.SaveNewConclusionPaperCategory();
            Category.ConclusionPaperCategoryName = Name + " B";
            int Second = Category.SaveNewConclusionPaperCategory();

            Category.ConclusionPaperCategoryID = Second;
            Category.ConclusionPaperCategoryName = Name + " B2";
            Category.ConclusionPaperCategoryNameURL = "b2";
            Category.ActiveStatus = 0;
            // Updating by ID returns 1 and makes the second category inactive with new name and
            // URL name.
            Assert.Equal(1, Category.UpdateConclusionPaperCategoryByID());
            var Row = Read(Category.SelectConclusionPaperCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["ConclusionPaperCategoryName"]);
            Assert.Equal("b2", Row["ConclusionPaperCategoryNameURL"]);
            Assert.Equal("m", Row["MetaTitle"]);

            // The max display order plus one is written and then read back as the new max.
            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Category.UpdateConclusionPaperCategoryDisplayOrder());
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            var Grid = new GridView();
            // The name filter returns A then B2, because B2 now holds the largest display order.
            new ConclusionPaperCategory { ConclusionPaperCategoryName = Name }.SelectAllConclusionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "ConclusionPaperCategoryName"));
            var All = new DropDownList();
            Category.SelectAllConclusionPaperCategoryForDD(All, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Equal(Second.ToString(), All.Items.FindByText(Name + " B2").Value);
            var Active = new DropDownList();
            // The active-only drop-down for conclusion categories is filled through
            // SelectAllAllActiveConclusionPaperCategoryForDD and leaves out the inactive B2.
            new ConclusionPaperCategory { ActiveStatus = 1 }.SelectAllAllActiveConclusionPaperCategoryForDD(Active, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            // The toggle makes A inactive and B2 active, so a freshly filled active drop-down
            // shows only B2.
            Category.ConclusionPaperCategoryName = First + "," + Second;
            Assert.Equal(2, Category.UpdateStatusInBulkByAdmin());
            Active = new DropDownList();
            new ConclusionPaperCategory { ActiveStatus = 1 }.SelectAllAllActiveConclusionPaperCategoryForDD(Active, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Contains(Name + " B2", Texts(Active));
            Assert.DoesNotContain(Name + " A", Texts(Active));

            Category.ConclusionPaperCategoryID = First;
            Assert.Equal(1, Category.DeletConclusionPaperCategoryByID());
            Assert.Empty(Read(Category.SelectConclusionPaperCategoryByID()));

            Fails(0, () => new ConclusionPaperCategory { ConclusionPaperCategoryName = Refused }.SaveNewConclusionPaperCategory());
        }

        [Fact]
        public void ConclusionPapersAdmin()
        {
            string Category = Unique("Category");
            int CategoryID = ConclusionCategory(Category);
            string Title = Unique("Paper");
            // No visibility flag is set, so both papers keep the default of 0.
            var Paper = new ConclusionPaperData { ConclusionPaperCategoryID = CategoryID, ConclusionPaperTitle = Title + " A", ActiveStatus = 1 };
            int First = Paper.SaveNewConclusionPaperData();
            Paper.ConclusionPaperTitle = Title + " B";
            int Second = Paper.SaveNewConclusionPaperData();

            Paper.ConclusionPaperID = Second;
            Paper.ConclusionPaperTitle = Title + " B2";
            // The update also writes the video link and upload flag alongside the new title and
            // inactive status.
            Paper.VideoLink = "v.mp4";
            Paper.Isvideoupload = 1;
            Paper.ActiveStatus = 0;
            Assert.Equal(1, Paper.UpdateConclusionPaperDataByConclusionPaperID());
            var Row = Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single();
            Assert.Equal(Title + " B2", Row["ConclusionPaperTitle"]);
            Assert.Equal("v.mp4", Row["VideoLink"]);
            Assert.Equal(1, Row["Isvideoupload"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // The grid filters by title part, lists the newest first, and joins the category name
            // onto every row.
            new ConclusionPaperData { ConclusionPaperTitle = Title }.SelectAllConclusionPaperByConclusionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Column(Rows(Grid), "ConclusionPaperTitle"));
            Assert.Equal(new object[] { Category, Category }, Column(Rows(Grid), "ConclusionPaperCategoryName"));

            // The toggle takes Second from 0 to 1 and First from 1 to 0. Paper still points at
            // Second, so the next read sees 1.
            Paper.ConclusionPaperTitle = First + "," + Second;
            Assert.Equal(2, Paper.UpdateStatusInBulkByAdmin());
            Assert.Equal(1, Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single()["ActiveStatus"]);

            Paper.ConclusionPaperID = First;
            // The object is switched to First to confirm its status went to 0 before deleting it.
            Assert.Equal(0, Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Paper.DeleteConclusionPaperByConclusionPaperID());
            Assert.Empty(Read(Paper.SelectConclusionPaperDataByConclusionPaperID()));

            Fails(0, () => new ConclusionPaperData { ConclusionPaperTitle = Refused }.SaveNewConclusionPaperData());
            // The by-ID update is also given the Refused title, alongside the save.
            Fails(0, () => new ConclusionPaperData { ConclusionPaperTitle = Refused }.UpdateConclusionPaperDataByConclusionPaperID());
        }

        [Fact]
        public void ConclusionPapersFromTheFeed()
        {
            string Title = Unique("Feed");
            // Feed-path papers carry a content ID and no category. Only content ID and title
            // change between the two saves.
            var Paper = new ConclusionPaperData { ConclusionPaperContentID = 601, ConclusionPaperTitle = Title + " A", ActiveStatus = 1, DisplayForUserOrPublic = 1, MetaTitle = "m" };
            int First = Paper.SaveNewConclusionPaperDataByAPI();
            Paper.ConclusionPaperContentID = 602;
            Paper.ConclusionPaperTitle = Title + " B";
            int Second = Paper.SaveNewConclusionPaperDataByAPI();
            Assert.True(Second > First);
            Paper.ConclusionPaperID = Second;
            var Row = Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single();
            Assert.Equal(602, Row["ConclusionPaperContentID"]);
            Assert.Equal(Title + " B", Row["ConclusionPaperTitle"]);
            Assert.Equal(1, Row["DisplayForUserOrPublic"]);
            Assert.Equal("m", Row["MetaTitle"]);

            Fails(0, () => new ConclusionPaperData { ConclusionPaperTitle = Refused }.SaveNewConclusionPaperDataByAPI());
        }

        [Fact]
        public void ConclusionPapersOnTheSite()
        {
            // Same layout as the analysis site test: the public paper with a URL name sits in
            // Economy, and the newer users-only paper sits in Trade.
            int Economy = ConclusionCategory(Unique("Category"));
            int Trade = ConclusionCategory(Unique("Category"));
            string Title = Unique("Paper");
            string Url = Unique("url");
            int Public = Conclusion(Economy, Title + " public", Url: Url);
            int Users = Conclusion(Trade, Title + " users", ForUsers: 1);
            var Viewer = new ConclusionPaperData { DisplayForUserOrPublic = 1, ConclusionPaperCategoryID = Economy };

            // The listing filters by the viewer's category, so only the public paper in Economy is
            // returned.
            Assert.Equal(new object[] { Public }, Column(Rows(Viewer.SelectAllActiveConclusionPaperDataForFrontEndListing()), "ConclusionPaperID"));
            Assert.Equal(Public, Viewer.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url));
            Viewer.ConclusionPaperTitle = Title;
            // The title-part query spans categories and orders the newest first.
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.SelectAllActiveConclusionPaperDataByquery()), "ConclusionPaperID"));
            // ConclusionPaperID is still unset here, yet the call returns the active papers of the
            // viewer's category, which is just the public paper.
            Assert.Equal(new object[] { Public }, Column(Rows(Viewer.SelectConPaperDataByConPaperID()), "ConclusionPaperID"));
            Viewer.ConclusionPaperID = Users;
            // The by-ID front-end read ignores the viewer's Economy category and returns the Trade
            // paper.
            Assert.Equal(Title + " users", Read(Viewer.SelectConclusionPaperDataForFrontEndByConclusionPaperID()).Single()["ConclusionPaperTitle"]);
        }

        [Fact]
        public void ConclusionPaperUserTypes()
        {
            string Name = Unique("UserType");
            int Reader = new UserType { UserTypeName = Name + " reader", ActiveStatus = 1 }.SaveNewUserType();
            int Member = new UserType { UserTypeName = Name + " member", ActiveStatus = 1 }.SaveNewUserType();
            var Link = new ConclusionPaperUserType { ConclusionPaperID = Conclusion(0, Unique("Paper")), UserTypeID = Reader };
            Assert.True(Link.SaveConclusionPaperUserType() > 0);
            Link.UserTypeID = Member;
            Assert.True(Link.SaveConclusionPaperUserType() > 0);
            var Links = Read(Link.SelectConclusionPaperUserTypeDataByConclusionPaperID());
            Assert.Equal(new object[] { Reader, Member }, Column(Links, "UserTypeID"));
            Assert.Equal(new object[] { Name + " reader", Name + " member" }, Column(Links, "UserTypeName"));
            Assert.Equal(2, Link.DeleteConclusionPaperUserTypeDataByConclusionPaperID());
            Assert.Empty(Read(Link.SelectConclusionPaperUserTypeDataByConclusionPaperID()));
        }

        [Fact]
        public void AdminGridsFilterByNameInAnyCaseAndFollowDisplayOrder()
        {
            string Name = Unique("Order");
            // Zeta is saved first with order 2 and alpha second with order 1. The expected
            // alpha-then-Zeta order therefore follows DisplayOrder rather than insertion order.
            new UserType { UserTypeName = Name + " Zeta", DisplayOrder = 2 }.SaveNewUserType();
            new UserType { UserTypeName = Name + " alpha", DisplayOrder = 1 }.SaveNewUserType();
            var Grid = new GridView();
            // The filter is upper-cased and still matches, so name filtering ignores case.
            new UserType { UserTypeName = Name.ToUpper() }.SelectAllUserType(Grid);
            Assert.Equal(new object[] { Name + " alpha", Name + " Zeta" }, Column(Rows(Grid), "UserTypeName"));
            var Dd = new DropDownList();
            // The unfiltered drop-down holds rows from every test, so only the relative positions
            // of the two names are compared.
            new UserType().SelectAllUserTypeForDD(Dd, "UserTypeName", "UserTypeID");
            Assert.True(Texts(Dd).IndexOf(Name + " alpha") < Texts(Dd).IndexOf(Name + " Zeta"));

            new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name + " Zeta", DisplayOrder = 2 }.SaveNewAnalysisAndOpinionPaperCategory();
            new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name + " alpha", DisplayOrder = 1 }.SaveNewAnalysisAndOpinionPaperCategory();
            // The same grid is rebound for each kind. The exact-list assertions show that each
            // binding replaces the earlier rows.
            new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name.ToUpper() }.SelectAllAnalysisAndOpinionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " alpha", Name + " Zeta" }, Column(Rows(Grid), "AnalysisAndOpinionPaperCategoryName"));

            new ConclusionPaperCategory { ConclusionPaperCategoryName = Name + " Zeta", DisplayOrder = 2 }.SaveNewConclusionPaperCategory();
            new ConclusionPaperCategory { ConclusionPaperCategoryName = Name + " alpha", DisplayOrder = 1 }.SaveNewConclusionPaperCategory();
            new ConclusionPaperCategory { ConclusionPaperCategoryName = Name.ToUpper() }.SelectAllConclusionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " alpha", Name + " Zeta" }, Column(Rows(Grid), "ConclusionPaperCategoryName"));

            Analysis(0, Name + " paper");
            // Title filtering for papers is also case-insensitive. Category 0 papers still appear
            // in the grid.
            new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperTitle = Name.ToUpper() }.SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Name + " paper" }, Column(Rows(Grid), "AnalysisAndOpinionPaperTitle"));
            Conclusion(0, Name + " paper");
            new ConclusionPaperData { ConclusionPaperTitle = Name.ToUpper() }.SelectAllConclusionPaperByConclusionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Name + " paper" }, Column(Rows(Grid), "ConclusionPaperTitle"));
        }

        /// <summary>
        /// Reads the single row's ActiveStatus as an int. Single throws on zero or several rows,
        /// and the cast throws if the column is not boxed as an int.
        /// </summary>
        static int Status(System.Data.SqlClient.SqlDataReader Reader)
        {
            return (int)Read(Reader).Single()["ActiveStatus"];
        }

        [Fact]
        public void BulkStatusFlipsOnlyTheListedRows()
        {
            // Rows are created with statuses 1, 0 and 1, and only the first two IDs are listed.
            // The toggle therefore gives 0 and 1, and the unlisted third row stays 1.
            int[] Flipped = { 0, 1, 1 };
            // UpdatedBy is set only on the object doing the bulk update. The check at the end
            // shows that the listed rows take it on.
            var Type = new UserType { UpdatedBy = "editor" };
            int[] Ids = new[] { 1, 0, 1 }.Select(A => new UserType { UserTypeName = Unique("Bulk"), ActiveStatus = A }.SaveNewUserType()).ToArray();
            Type.UserTypeName = Ids[0] + "," + Ids[1];
            Assert.Equal(2, Type.UpdateStatusInBulkByAdmin());
            // The lambda reuses the same object and sets its ID before each by-ID read, so the
            // statuses come back in creation order.
            Assert.Equal(Flipped, Ids.Select(Id => { Type.UserTypeID = Id; return Status(Type.SelectUserTypeByID()); }));
            Type.UserTypeID = Ids[0];
            Assert.Equal("editor", Read(Type.SelectUserTypeByID()).Single()["UpdatedBy"]);

            var Analyses = new AnalysisAndOpinionPaperCategory();
            // The same three-row pattern is applied to analysis categories, with the ID list
            // passed through the name property.
            Ids = new[] { 1, 0, 1 }.Select(A => new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Unique("Bulk"), ActiveStatus = A }.SaveNewAnalysisAndOpinionPaperCategory()).ToArray();
            Analyses.AnalysisAndOpinionPaperCategoryName = Ids[0] + "," + Ids[1];
            Assert.Equal(2, Analyses.UpdateStatusInBulkByAdmin());
            Assert.Equal(Flipped, Ids.Select(Id => { Analyses.AnalysisAndOpinionPaperCategoryID = Id; return Status(Analyses.SelectAnalysisAndOpinionPaperCategoryByID()); }));

            var Conclusions = new ConclusionPaperCategory();
            // The same pattern is applied to conclusion categories.
            Ids = new[] { 1, 0, 1 }.Select(A => new ConclusionPaperCategory { ConclusionPaperCategoryName = Unique("Bulk"), ActiveStatus = A }.SaveNewConclusionPaperCategory()).ToArray();
            Conclusions.ConclusionPaperCategoryName = Ids[0] + "," + Ids[1];
            Assert.Equal(2, Conclusions.UpdateStatusInBulkByAdmin());
            Assert.Equal(Flipped, Ids.Select(Id => { Conclusions.ConclusionPaperCategoryID = Id; return Status(Conclusions.SelectConclusionPaperCategoryByID()); }));

            var Analysis1 = new AnalysisAndOpinionPaperData();
            // Here the third argument of Analysis is the active status, so the papers start as 1,
            // 0 and 1. The ID list goes in through the title property.
            Ids = new[] { 1, 0, 1 }.Select(A => Analysis(0, Unique("Bulk"), A)).ToArray();
            Analysis1.AnalysisAndOpinionPaperTitle = Ids[0] + "," + Ids[1];
            Assert.Equal(2, Analysis1.UpdateStatusInBulkByAdmin());
            Assert.Equal(Flipped, Ids.Select(Id => { Analysis1.AnalysisAndOpinionPaperID = Id; return Status(Analysis1.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()); }));

            var Conclusion1 = new ConclusionPaperData();
            // The same pattern is applied to conclusion papers, using the title property for the
            // ID list.
            Ids = new[] { 1, 0, 1 }.Select(A => Conclusion(0, Unique("Bulk"), A)).ToArray();
            Conclusion1.ConclusionPaperTitle = Ids[0] + "," + Ids[1];
            Assert.Equal(2, Conclusion1.UpdateStatusInBulkByAdmin());
            Assert.Equal(Flipped, Ids.Select(Id => { Conclusion1.ConclusionPaperID = Id; return Status(Conclusion1.SelectConclusionPaperDataByConclusionPaperID()); }));
        }

        [Fact]
        public void AnalysisAndOpinionPapersOnTheSiteAreTheActiveOnesTheViewerMaySee()
        {
            int Category = AnalysisCategory(Unique("Category"));
            string Title = Unique("Paper");
            // One category holds a public paper, a newer users-only paper, and an inactive paper
            // that is newest of all.
            int Public = Analysis(Category, Title + " public");
            int Users = Analysis(Category, Title + " users", ForUsers: 1);
            int Off = Analysis(Category, Title + " off", 0);
            // The guest has flag 0 and an upper-cased title part. The member has flag 1 and the
            // title part as saved.
            var Guest = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Category, AnalysisAndOpinionPaperTitle = Title.ToUpper() };
            var Member = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Category, AnalysisAndOpinionPaperTitle = Title, DisplayForUserOrPublic = 1 };

            // The guest sees only the active public paper.
            Assert.Equal(new object[] { Public }, Column(Rows(Guest.SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()), "AnalysisAndOpinionPaperID"));
            // The member also sees the users-only paper, newest first, but never the inactive one.
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Member.SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()), "AnalysisAndOpinionPaperID"));
            // With category 0, the listing spans all categories and includes rows from other
            // tests, so membership is checked instead of an exact list.
            Member.AnalysisAndOpinionPaperCategoryID = 0;
            var All = Column(Rows(Member.SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()), "AnalysisAndOpinionPaperID");
            Assert.Contains(Users, All);
            Assert.DoesNotContain(Off, All);
            // Search follows the same visibility rules, and the guest's upper-cased title still
            // matches.
            Assert.Equal(new object[] { Public }, Column(Rows(Guest.AutoSearchTextResultForData()), "AnalysisAndOpinionPaperID"));
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Member.AutoSearchTextResultForData()), "AnalysisAndOpinionPaperID"));

            Guest.AnalysisAndOpinionPaperID = Member.AnalysisAndOpinionPaperID = Users;
            // By ID, the guest gets nothing for the users-only paper while the member gets one
            // row. The inactive paper is hidden even from the member.
            Assert.Empty(Read(Guest.SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()));
            Assert.Single(Read(Member.SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()));
            Member.AnalysisAndOpinionPaperID = Off;
            Assert.Empty(Read(Member.SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()));
        }

        [Fact]
        public void ConclusionPapersOnTheSiteAreTheActiveOnesTheViewerMaySee()
        {
            int Category = ConclusionCategory(Unique("Category"));
            string Title = Unique("Paper");
            int Public = Conclusion(Category, Title + " public");
            int Users = Conclusion(Category, Title + " users", ForUsers: 1);
            int Off = Conclusion(Category, Title + " off", 0);
            // A fourth, newest paper sits in another category and shows up only in the
            // cross-category title query.
            int Elsewhere = Conclusion(ConclusionCategory(Unique("Category")), Title + " elsewhere");
            var Guest = new ConclusionPaperData { ConclusionPaperCategoryID = Category, ConclusionPaperTitle = Title.ToUpper() };
            var Member = new ConclusionPaperData { ConclusionPaperCategoryID = Category, ConclusionPaperTitle = Title, DisplayForUserOrPublic = 1 };

            Assert.Equal(new object[] { Public }, Column(Rows(Guest.SelectAllActiveConclusionPaperDataForFrontEndListing()), "ConclusionPaperID"));
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Member.SelectAllActiveConclusionPaperDataForFrontEndListing()), "ConclusionPaperID"));
            // This read returns the category's active papers regardless of the guest's flag: the
            // users-only paper is included and the inactive one left out.
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Guest.SelectConPaperDataByConPaperID()), "ConclusionPaperID"));
            // Category 0 makes the listing span all categories, so membership is checked rather
            // than an exact list.
            Member.ConclusionPaperCategoryID = 0;
            var All = Column(Rows(Member.SelectAllActiveConclusionPaperDataForFrontEndListing()), "ConclusionPaperID");
            Assert.Contains(Users, All);
            Assert.DoesNotContain(Off, All);
            // The title query spans categories and orders the newest first. The guest gets the
            // other-category paper and the public paper.
            Assert.Equal(new object[] { Elsewhere, Public }, Column(Rows(Guest.SelectAllActiveConclusionPaperDataByquery()), "ConclusionPaperID"));
            // The member additionally gets the users-only paper in its place by age.
            Assert.Equal(new object[] { Elsewhere, Users, Public }, Column(Rows(Member.SelectAllActiveConclusionPaperDataByquery()), "ConclusionPaperID"));

            Guest.ConclusionPaperID = Member.ConclusionPaperID = Users;
            // By ID, the guest is refused the users-only paper, the member gets it, and the
            // inactive paper is hidden from both.
            Assert.Empty(Read(Guest.SelectConclusionPaperDataForFrontEndByConclusionPaperID()));
            Assert.Single(Read(Member.SelectConclusionPaperDataForFrontEndByConclusionPaperID()));
            Member.ConclusionPaperID = Off;
            Assert.Empty(Read(Member.SelectConclusionPaperDataForFrontEndByConclusionPaperID()));
        }

        [Fact]
        public void Top5ListsShowTheFiveNewestActivePapers()
        {
            string Title = Unique("Top");
            // Six active public papers come first, then a users-only paper, then an inactive one,
            // all with category 0. The exact lists assume these eight are the newest papers when
            // read.
            int[] Ids = Enumerable.Range(0, 6).Select(i => Analysis(0, Title)).ToArray();
            int Users = Analysis(0, Title, ForUsers: 1);
            Analysis(0, Title, 0);
            // A default viewer gets the five newest public papers, Ids[5] down to Ids[1], so
            // Ids[0] falls off.
            Assert.Equal(new object[] { Ids[5], Ids[4], Ids[3], Ids[2], Ids[1] }, Column(Rows(new AnalysisAndOpinionPaperData().SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()), "AnalysisAndOpinionPaperID"));
            var Newest = new object[] { Users, Ids[5], Ids[4], Ids[3], Ids[2] };
            // With flag 1, the users-only paper leads and pushes Ids[1] out.
            Assert.Equal(Newest, Column(Rows(new AnalysisAndOpinionPaperData { DisplayForUserOrPublic = 1 }.SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()), "AnalysisAndOpinionPaperID"));
            // The dashboard list gives the same result from a default object, so it does not apply
            // the viewer's flag.
            Assert.Equal(Newest, Column(Rows(new AnalysisAndOpinionPaperData().SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard()), "AnalysisAndOpinionPaperID"));
        }

        [Fact]
        public void LookUpsThatFindNothingGiveZero()
        {
            string Url = Unique("url");
            AnalysisCategory(Unique("Category"), Url + "-a");
            ConclusionCategory(Unique("Category"), Url + "-c");
            // Analysis and conclusion URL names are looked up separately, so a conclusion URL
            // finds no analysis category and yields 0.
            Assert.Equal(0, new AnalysisAndOpinionPaperCategory().SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL(Url + "-c"));
            Assert.Equal(0, new AnalysisAndOpinionPaperData().SelectanalysisPaperCategoryIDbyCategoryNameURL(Url + "-c"));
            Assert.Equal(0, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url + "-a"));
            // The bare stem matches no category, so lookups need the whole URL name.
            Assert.Equal(0, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url));

            int Category = AnalysisCategory(Unique("Category"));
            int Users = Analysis(Category, Unique("Paper"), ForUsers: 1, Url: Url + "-users");
            Analysis(Category, Unique("Paper"), 0, Url: Url + "-off");
            // A viewer with flag 0 cannot find the users-only paper by URL, and the inactive paper
            // is never found.
            var Viewer = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Category };
            Assert.Equal(0, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url + "-users"));
            Assert.Equal(0, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url + "-off"));
            Viewer.DisplayForUserOrPublic = 1;
            // Setting the flag to 1 finds the users-only paper.
            Assert.Equal(Users, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url + "-users"));
            // The lookup also requires the category. For example, a paper in category 40 is not
            // found when the viewer is set to 41.
            Viewer.AnalysisAndOpinionPaperCategoryID = Category + 1;
            Assert.Equal(0, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url + "-users"));

            Category = ConclusionCategory(Unique("Category"));
            Users = Conclusion(Category, Unique("Paper"), ForUsers: 1, Url: Url + "-users");
            Conclusion(Category, Unique("Paper"), 0, Url: Url + "-off");
            // The same four checks are repeated for conclusion papers.
            var Reader = new ConclusionPaperData { ConclusionPaperCategoryID = Category };
            Assert.Equal(0, Reader.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url + "-users"));
            Assert.Equal(0, Reader.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url + "-off"));
            Reader.DisplayForUserOrPublic = 1;
            Assert.Equal(Users, Reader.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url + "-users"));
            Reader.ConclusionPaperCategoryID = Category + 1;
            Assert.Equal(0, Reader.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url + "-users"));
        }

        [Fact]
        public void DeletingUserTypeLinksLeavesOtherPapersLinks()
        {
            // One user type is linked to two different papers.
            int Type = new UserType { UserTypeName = Unique("UserType") }.SaveNewUserType();
            var Analyses = new[] { Analysis(0, Unique("Paper")), Analysis(0, Unique("Paper")) }.Select(Id => new AnalysisAndOpinionPaperUserType { AnalysisAndOpinionPaperID = Id, UserTypeID = Type }).ToArray();
            Analyses[0].SaveAnalysisAndOpinionPaperUserType();
            Analyses[1].SaveAnalysisAndOpinionPaperUserType();
            // Deleting by the first paper's ID removes only its link and returns 1. The second
            // paper keeps its single link.
            Assert.Equal(1, Analyses[0].DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID());
            Assert.Single(Read(Analyses[1].SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()));

            var Conclusions = new[] { Conclusion(0, Unique("Paper")), Conclusion(0, Unique("Paper")) }.Select(Id => new ConclusionPaperUserType { ConclusionPaperID = Id, UserTypeID = Type }).ToArray();
            Conclusions[0].SaveConclusionPaperUserType();
            Conclusions[1].SaveConclusionPaperUserType();
            // The same check is repeated for conclusion papers, sharing the same user type.
            Assert.Equal(1, Conclusions[0].DeleteConclusionPaperUserTypeDataByConclusionPaperID());
            Assert.Single(Read(Conclusions[1].SelectConclusionPaperUserTypeDataByConclusionPaperID()));
        }
    }
}
