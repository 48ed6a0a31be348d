/*
 * Exercises the events data classes against the shared database: conference and workshop
 * categories and items, forum sessions, podcasts, videos, and the links from podcasts and videos
 * to user types. Each test builds its names with Unique and keeps only values starting with that
 * name through Mine, so rows left by other tests or earlier runs do not change the order or counts
 * it expects. The admin tests share one path: save two rows, update the second, read it back,
 * list, toggle status in bulk, delete, then drive the error path through Fails. The site tests
 * check what listings show by active status, category, viewer and date.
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
    /// Inherits the shared helpers and the assembly-wide setting that runs one test at a time,
    /// which the max-display-order and top-three checks below depend on.
    /// </summary>
    public class EventsTests : Database
    {
        // The values of a column, in order, of the rows whose value starts with the prefix (the rows of this test)
        static List<object> Mine(IEnumerable<DataRow> Rows, string Name, string Prefix)
        {
            // Only string values that start with the prefix survive; DBNull, numbers and other
            // tests' names drop out, and the order of the result is kept. For a prefix "ConfCat
            // 1a2b3c4d", the value "ConfCat 1a2b3c4d B2" stays and "ConfCat 9f8e7d6c A" goes.
            return Rows.Select(R => R[Name]).Where(V => V is string S && S.StartsWith(Prefix)).ToList();
        }

        static List<object> Mine(DataSet Ds, string Name, string Prefix)
        {
            // Reads the first table of the set, as the shared Rows does.
            return Mine(Rows(Ds), Name, Prefix);
        }

        static List<object> Mine(GridView Grid, string Name, string Prefix)
        {
            // Goes through the grid overload of Rows, which first asserts that the grid shows as
            // many rows as its bound table, so the grid must already be bound when this is called.
            return Mine(Rows(Grid), Name, Prefix);
        }

        // Job 36
        [Fact]
        public void ConferenceCategoriesAdmin()
        {
            // The same object is saved twice; each save is expected to return the new row's ID,
            // and the second is expected to be the larger.
            string Name = Unique("ConfCat");
            var Category = new ConferenceCategory { ConferenceCategoryName = Name + " A", ConferenceCategoryNameURL = "a", DisplayOrder = 5, ActiveStatus = 1, UpdatedBy = "admin" };
            int First = Category.SaveNewConferenceCategory();
            Category.ConferenceCategoryName = Name + " B";
            int Second = Category.SaveNewConferenceCategory();
            Assert.True(Second > First);

            // From here on the object points at the second row, so the update, display-order and
            // select calls below all act on it and leave the first alone.
            Category.ConferenceCategoryID = Second;
            Category.ConferenceCategoryName = Name + " B2";
            Category.MetaSchema = "Schema";
            Category.ActiveStatus = 0;
            // The update and the display-order change are separate calls, each expected to report
            // one affected row.
            Assert.Equal(1, Category.UpdateConferenceCategoryByID());
            Category.DisplayOrder = 1;
            Assert.Equal(1, Category.UpdateConferenceCategoryDisplayOrder());
            // Read drains and closes the reader, and Single fails the test unless the ID matches
            // exactly one row.
            var Row = Read(Category.SelectConferenceCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["ConferenceCategoryName"]);
            Assert.Equal("Schema", Row["MetaSchema"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(1, Row["DisplayOrder"]);

            // A fresh object carrying only the name is used as the search text, and the grid is
            // expected to list B2, saved second, before A.
            var Grid = new GridView();
            new ConferenceCategory { ConferenceCategoryName = Name }.SelectAllConferenceCategory(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Mine(Grid, "ConferenceCategoryName", Name));
            // SNO must read 1 then 2 across the whole grid, not only the filtered values, so the
            // name search has to return exactly this test's two rows.
            Assert.Equal(new object[] { 1, 2 }, Rows(Grid).Select(R => R["SNO"]));

            var All = new DropDownList();
            Category.SelectAllConferenceCategoryForDD(All, "ConferenceCategoryName", "ConferenceCategoryID");
            // The dropdown of all categories takes the name as text and the ID as value, so B2's
            // item must carry the second ID as a string.
            Assert.Equal(Second.ToString(), All.Items.FindByText(Name + " B2").Value);
            var Active = new DropDownList();
            // B2 was set inactive above, so the active dropdown must hold A but not B2.
            Category.SelectAllActiveConferenceCategoryForDD(Active, "ConferenceCategoryName", "ConferenceCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            // Raising the display order to one past the current maximum makes this row the new
            // maximum. With a maximum of 41 the row gets 42, and the next read must return 42; a
            // test running alongside could move the maximum between the two reads.
            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Category.UpdateConferenceCategoryDisplayOrder();
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            // The bulk call takes the IDs as comma-separated text in the name field, such as
            // "17,18", and expects two rows changed. A was active and must now be inactive, while
            // B2 was inactive and must now be active, so the call is expected to flip each row's
            // status and record UpdatedBy.
            Assert.Equal(2, new ConferenceCategory { ConferenceCategoryName = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new ConferenceCategory { ConferenceCategoryID = First }.SelectConferenceCategoryByID()).Single()["ActiveStatus"]);
            Row = Read(Category.SelectConferenceCategoryByID()).Single();
            Assert.Equal(1, Row["ActiveStatus"]);
            Assert.Equal("boss", Row["UpdatedBy"]);

            // Only the second row is deleted; the first stays in the database, which Mine and
            // Unique make harmless to later runs.
            Assert.Equal(1, Category.DeletConferenceCategoryByID());
            Assert.Empty(Read(Category.SelectConferenceCategoryByID()));
        }

        // Job 37
        [Fact]
        public void ConferencesAdmin()
        {
            string CategoryName = Unique("ConfCat");
            // A new active category gives the conferences a parent whose name the grid below must
            // show on every row.
            int Category = new ConferenceCategory { ConferenceCategoryName = CategoryName, ActiveStatus = 1 }.SaveNewConferenceCategory();
            string Title = Unique("Conference");
            var Conference = new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " A", ConferencePrice = 100, ActiveStatus = 1, UpdatedBy = "admin" };
            // The conference is saved twice from one object, and the second ID must be the larger.
            int First = Conference.SaveNewConferenceData();
            Conference.ConferenceTitle = Title + " B";
            int Second = Conference.SaveNewConferenceData();
            Assert.True(Second > First);

            Conference.ConferenceID = Second;
            Conference.ConferenceTitle = Title + " B2";
            Conference.ConferencePriceForMember = 80;
            Conference.ThirdPartyLink = "https://tickets";
            Conference.ActiveStatus = 0;
            // The object still holds price 100 from the save, so the update sends it again, and
            // the read-back must show it beside the new member price and link.
            Assert.Equal(1, Conference.UpdateConferenceDataByConferenceID());
            var Row = Read(Conference.SelectConferenceDataByConferenceID()).Single();
            Assert.Equal(Title + " B2", Row["ConferenceTitle"]);
            Assert.Equal(100, Row["ConferencePrice"]);
            Assert.Equal(80, Row["ConferencePriceForMember"]);
            Assert.Equal("https://tickets", Row["ThirdPartyLink"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // Only the title is set, so the grid is filtered by title text, B2 before A.
            new ConferenceData { ConferenceTitle = Title }.SelectAllConferenceByConferenceCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Mine(Grid, "ConferenceTitle", Title));
            // Every row in the grid, not only the filtered titles, must carry this test's category
            // name, so the title filter must have kept only these two rows.
            Assert.All(Rows(Grid), R => Assert.Equal(CategoryName, R["ConferenceCategoryName"]));

            // The same bulk flip as for categories: the first conference goes from active to
            // inactive and the second from inactive to active.
            Assert.Equal(2, new ConferenceData { ConferenceTitle = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new ConferenceData { ConferenceID = First }.SelectConferenceDataByConferenceID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Read(Conference.SelectConferenceDataByConferenceID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Conference.DeleteConferenceByConferenceID());
            Assert.Empty(Read(Conference.SelectConferenceDataByConferenceID()));

            // The NUL character in Refused makes the database reject each call, and each is
            // expected to return 0 and publish an error mentioning 0x00. In the bulk call the
            // refused text stands where the ID list would go.
            Fails(0, () => new ConferenceData { ConferenceTitle = Refused }.SaveNewConferenceData());
            Fails(0, () => new ConferenceData { ConferenceTitle = Refused }.UpdateConferenceDataByConferenceID());
            Fails(0, () => new ConferenceData { ConferenceTitle = Refused }.UpdateStatusInBulkByAdmin());
        }

        // Job 38
        [Fact]
        public void ConferencesOnTheSite()
        {
            string CategoryName = Unique("ConfCat");
            // A fresh category gives the listing below a scope that holds only this test's
            // conferences.
            int Category = new ConferenceCategory { ConferenceCategoryName = CategoryName, ActiveStatus = 1 }.SaveNewConferenceCategory();
            string Title = Unique("Conference");
            new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " A", ActiveStatus = 1 }.SaveNewConferenceData();
            new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " B", ActiveStatus = 1 }.SaveNewConferenceData();
            // The listing is read by category alone, without Mine, so the whole result must be
            // exactly these two rows, newest first.
            var Listed = Rows(new ConferenceData { ConferenceCategoryID = Category }.SelectAllActiveConferenceDataForFrontEndListing());
            Assert.Equal(new object[] { Title + " B", Title + " A" }, Listed.Select(R => R["ConferenceTitle"]));
            Assert.All(Listed, R => Assert.Equal(CategoryName, R["ConferenceCategoryName"]));
        }

        [Fact]
        public void ConferenceAndWorkshopListingsTakeTheViewerTheCategoryAndActiveRows()
        {
            // The unique title also serves as the category name, and every conference title below
            // starts with it, so Mine keeps all four of this test's rows and nothing else.
            string Title = Unique("Listed");
            int Category = new ConferenceCategory { ConferenceCategoryName = Title }.SaveNewConferenceCategory();
            int Other = new ConferenceCategory { ConferenceCategoryName = Title + " other" }.SaveNewConferenceCategory();
            // Four rows cover the cases: public, users only, inactive, and a second category.
            new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " public", ActiveStatus = 1 }.SaveNewConferenceData();
            new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " users", ActiveStatus = 1, DisplayForUserOrPublic = 1 }.SaveNewConferenceData();
            new ConferenceData { ConferenceCategoryID = Category, ConferenceTitle = Title + " off", ActiveStatus = 0 }.SaveNewConferenceData();
            new ConferenceData { ConferenceCategoryID = Other, ConferenceTitle = Title + " elsewhere", ActiveStatus = 1 }.SaveNewConferenceData();
            // The viewer and the category are set on a fresh object for each query; a category of
            // 0 is expected to list every category.
            Func<int, int, List<object>> Conferences = (Viewer, Cat) => Mine(new ConferenceData { DisplayForUserOrPublic = Viewer, ConferenceCategoryID = Cat }.SelectAllActiveConferenceDataForFrontEndListing(), "ConferenceTitle", Title);
            // A public viewer in the category sees only the public row; the inactive row never
            // appears.
            Assert.Equal(new object[] { Title + " public" }, Conferences(0, Category));
            Assert.Equal(new object[] { Title + " users", Title + " public" }, Conferences(1, Category));
            // With category 0 the row from the other category joins the list, and the order stays
            // newest first.
            Assert.Equal(new object[] { Title + " elsewhere", Title + " users", Title + " public" }, Conferences(1, 0));

            // The same four cases for workshops; Category and Other are reused to hold the
            // workshop category IDs.
            Category = new WorkshopCategory { WorkshopCategoryName = Title }.SaveNewWorkshopCategory();
            Other = new WorkshopCategory { WorkshopCategoryName = Title + " other" }.SaveNewWorkshopCategory();
            new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " public", ActiveStatus = 1 }.SaveNewWorkshopData();
            new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " users", ActiveStatus = 1, DisplayForUserOrPublic = 1 }.SaveNewWorkshopData();
            new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " off", ActiveStatus = 0 }.SaveNewWorkshopData();
            new WorkshopData { WorkshopCategoryID = Other, WorkshopTitle = Title + " elsewhere", ActiveStatus = 1 }.SaveNewWorkshopData();
            Func<int, int, List<object>> Workshops = (Viewer, Cat) => Mine(new WorkshopData { DisplayForUserOrPublic = Viewer, WorkshopCategoryID = Cat }.SelectAllActiveWorkshopDataForFrontEndListing(), "WorkshopTitle", Title);
            Assert.Equal(new object[] { Title + " public" }, Workshops(0, Category));
            Assert.Equal(new object[] { Title + " users", Title + " public" }, Workshops(1, Category));
            Assert.Equal(new object[] { Title + " elsewhere", Title + " users", Title + " public" }, Workshops(1, 0));
        }

        // Job 39
        [Fact]
        public void WorkshopCategoriesAdmin()
        {
            string Name = Unique("WorkCat");
            var Category = new WorkshopCategory { WorkshopCategoryName = Name + " A", WorkshopCategoryNameURL = "a", DisplayOrder = 5, ActiveStatus = 1, UpdatedBy = "admin" };
            // The workshop category is saved twice from one object, and the second ID must be the
            // larger.
            int First = Category.SaveNewWorkshopCategory();
            Category.WorkshopCategoryName = Name + " B";
            int Second = Category.SaveNewWorkshopCategory();
            Assert.True(Second > First);

            Category.WorkshopCategoryID = Second;
            Category.WorkshopCategoryName = Name + " B2";
            Category.MetaTitle = "Meta";
            Category.ActiveStatus = 0;
            // Update and display-order change are separate calls on the second row, each reporting
            // one row.
            Assert.Equal(1, Category.UpdateWorkshopCategoryByID());
            Category.DisplayOrder = 1;
            Assert.Equal(1, Category.UpdateWorkshopCategoryDisplayOrder());
            var Row = Read(Category.SelectWorkshopCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["WorkshopCategoryName"]);
            Assert.Equal("Meta", Row["MetaTitle"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // Only the name is set, so the grid filters by it, B2 before A.
            new WorkshopCategory { WorkshopCategoryName = Name }.SelectAllWorkshopCategory(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Mine(Grid, "WorkshopCategoryName", Name));

            var All = new DropDownList();
            Category.SelectAllWorkshopCategoryForDD(All, "WorkshopCategoryName", "WorkshopCategoryID");
            // Here the all-categories dropdown is checked through A, the first row, mapping its
            // text to its ID.
            Assert.Equal(First.ToString(), All.Items.FindByText(Name + " A").Value);
            Assert.Contains(Name + " B2", Texts(All));
            var Active = new DropDownList();
            // ActiveStatus is set to 1 on a fresh object before this call, and the result must
            // hold A but not the inactive B2.
            new WorkshopCategory { ActiveStatus = 1 }.SelectAllAllWorkshopCategoryForDD(Active, "WorkshopCategoryName", "WorkshopCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            // Moving the row to one past the maximum must make it the maximum, as for conference
            // categories.
            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Category.UpdateWorkshopCategoryDisplayOrder();
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            // The IDs go as comma-separated text, and each row's status is flipped: the first
            // becomes inactive, the second active.
            Assert.Equal(2, new WorkshopCategory { WorkshopCategoryName = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new WorkshopCategory { WorkshopCategoryID = First }.SelectWorkshopCategoryByID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Read(Category.SelectWorkshopCategoryByID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Category.DeletWorkshopCategoryByID());
            Assert.Empty(Read(Category.SelectWorkshopCategoryByID()));

            // The refused name makes the save fail, and the test expects 0 and a published error.
            Fails(0, () => new WorkshopCategory { WorkshopCategoryName = Refused }.SaveNewWorkshopCategory());
        }

        // Job 40
        [Fact]
        public void WorkshopsAdmin()
        {
            string CategoryName = Unique("WorkCat");
            // A new active category supplies the parent whose name every grid row must show.
            int Category = new WorkshopCategory { WorkshopCategoryName = CategoryName, ActiveStatus = 1 }.SaveNewWorkshopCategory();
            string Title = Unique("Workshop");
            var Workshop = new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " A", WorkshopPrice = 50, ActiveStatus = 1, UpdatedBy = "admin" };
            int First = Workshop.SaveNewWorkshopData();
            Workshop.WorkshopTitle = Title + " B";
            int Second = Workshop.SaveNewWorkshopData();
            Assert.True(Second > First);

            Workshop.WorkshopID = Second;
            Workshop.WorkshopTitle = Title + " B2";
            Workshop.WorkshopBrochure = "brochure.pdf";
            Workshop.ActiveStatus = 0;
            // The object still holds price 50 from the save, so the update sends it again beside
            // the new brochure.
            Assert.Equal(1, Workshop.UpdateWorkshopDataByWorkshopID());
            var Row = Read(Workshop.SelectWorkshopDataByWorkshopID()).Single();
            Assert.Equal(Title + " B2", Row["WorkshopTitle"]);
            Assert.Equal(50, Row["WorkshopPrice"]);
            Assert.Equal("brochure.pdf", Row["WorkshopBrochure"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // A title-only object filters the grid by text, B2 before A; the next check then
            // requires every grid row to belong to this test's category.
            new WorkshopData { WorkshopTitle = Title }.SelectAllWorkshopByWorkshopCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Mine(Grid, "WorkshopTitle", Title));
            Assert.All(Rows(Grid), R => Assert.Equal(CategoryName, R["WorkshopCategoryName"]));

            // The bulk flip for workshops: the first becomes inactive, the second active.
            Assert.Equal(2, new WorkshopData { WorkshopTitle = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new WorkshopData { WorkshopID = First }.SelectWorkshopDataByWorkshopID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Read(Workshop.SelectWorkshopDataByWorkshopID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Workshop.DeleteWorkshopByWorkshopID());
            Assert.Empty(Read(Workshop.SelectWorkshopDataByWorkshopID()));

            // Only the save is driven down the error path for workshops.
            Fails(0, () => new WorkshopData { WorkshopTitle = Refused }.SaveNewWorkshopData());
        }

        // Job 41
        [Fact]
        public void WorkshopsOnTheSite()
        {
            string CategoryName = Unique("WorkCat");
            int Category = new WorkshopCategory { WorkshopCategoryName = CategoryName, ActiveStatus = 1 }.SaveNewWorkshopCategory();
            string Title = Unique("Workshop");
            new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " A", ActiveStatus = 1 }.SaveNewWorkshopData();
            new WorkshopData { WorkshopCategoryID = Category, WorkshopTitle = Title + " B", ActiveStatus = 1 }.SaveNewWorkshopData();
            var Listed = Rows(new WorkshopData { WorkshopCategoryID = Category }.SelectAllActiveWorkshopDataForFrontEndListing());
            Assert.Equal(new object[] { Title + " B", Title + " A" }, Listed.Select(R => R["WorkshopTitle"]));
            Assert.All(Listed, R => Assert.Equal(CategoryName, R["WorkshopCategoryName"]));
        }

        // Job 42
        [Fact]
        public void ForumSessionsAdmin()
        {
            string Title = Unique("Session");
            // The session lies ten days ahead, and DisplayOnHome is not set, so this test's rows
            // are not meant for the home list.
            var Session = new ForumSessions { ForumSessionsTitle = Title + " A", ForumSessionsTitleUrl = "a", ForumSessionsDate = DateTime.Today.AddDays(10), ForumSessionsTime = "10:00", DisplayOrder = 5, ActiveStatus = 1 };
            int First = Session.SaveNewForumSessions();
            Session.ForumSessionsTitle = Title + " B";
            int Second = Session.SaveNewForumSessions();
            Assert.True(Second > First);

            // The update below acts on the second session and moves its date from ten to twelve
            // days ahead.
            Session.ForumSessionsID = Second;
            Session.ForumSessionsTitle = Title + " B2";
            Session.ForumSessionsSpeaker = "Speaker";
            Session.ForumSessionsDate = DateTime.Today.AddDays(12);
            Session.DisplayOrder = 1;
            Session.ActiveStatus = 0;
            Assert.Equal(1, Session.UpdateForumSessionsByID());
            var Row = Read(Session.SelectForumSessionsDataByID()).Single();
            Assert.Equal(Title + " B2", Row["ForumSessionsTitle"]);
            Assert.Equal("Speaker", Row["ForumSessionsSpeaker"]);
            // The date read back must equal midnight twelve days from today, so the column keeps
            // no time of day.
            Assert.Equal(DateTime.Today.AddDays(12), Row["ForumSessionsDate"]);
            // The time was not changed on the object, so the update sends "10:00" again and it
            // must read back the same.
            Assert.Equal("10:00", Row["ForumSessionsTime"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // Filtered by title text, with B2 listed before A.
            new ForumSessions { ForumSessionsTitle = Title }.SelectAllForumSessions(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Mine(Grid, "ForumSessionsTitle", Title));

            // The bulk flip, checked below through both the status and UpdatedBy of the second
            // row.
            Assert.Equal(2, new ForumSessions { ForumSessionsTitle = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new ForumSessions { ForumSessionsID = First }.SelectForumSessionsDataByID()).Single()["ActiveStatus"]);
            Row = Read(Session.SelectForumSessionsDataByID()).Single();
            Assert.Equal(1, Row["ActiveStatus"]);
            Assert.Equal("boss", Row["UpdatedBy"]);

            // Both sessions are deleted here, each call reporting one row.
            Assert.Equal(1, new ForumSessions { ForumSessionsID = First }.DeleteForumSessionsByID());
            Assert.Equal(1, Session.DeleteForumSessionsByID());
            Assert.Empty(Read(Session.SelectForumSessionsDataByID()));

            // The save and the update with the refused title must each return 0 and publish an
            // error.
            Fails(0, () => new ForumSessions { ForumSessionsTitle = Refused }.SaveNewForumSessions());
            Fails(0, () => new ForumSessions { ForumSessionsTitle = Refused }.UpdateForumSessionsByID());
        }

        // Saves the forum sessions (title suffix, days from today, active, on home, for users only) and returns their IDs
        static List<int> Sessions(string Title, params object[][] Rows)
        {
            // Each row of the array is read by position: [0] is the suffix used for both title and
            // URL, [1] the days from today, [2] active, [3] on home, [4] for users only. The casts
            // unbox ints, so each of [1] to [4] must be an int literal. For { " A", 1, 1, 1, 0 }
            // the session is titled Title + " A", dated tomorrow, active, on home and public. The
            // IDs come back in the order given.
            return Rows.Select(R => new ForumSessions
            {
                ForumSessionsTitle = Title + R[0], ForumSessionsTitleUrl = Title + R[0], ForumSessionsDate = DateTime.Today.AddDays((int)R[1]),
                ForumSessionsTime = "18:30", ActiveStatus = (int)R[2], DisplayOnHome = (int)R[3], DisplayForUserOrPublic = (int)R[4]
            }.SaveNewForumSessions()).ToList();
        }

        // Sessions flagged for home are deleted at the end, so that the next three on home are those of the test that runs
        static void Delete(List<int> IDs)
        {
            // Deletes each ID in turn.
            IDs.ForEach(ID => new ForumSessions { ForumSessionsID = ID }.DeleteForumSessionsByID());
        }

        // Job 43
        [Fact]
        public void ForumSessionsOnTheSite()
        {
            string Title = Unique("Session");
            // Two active, public sessions on home, one and two days ahead.
            var IDs = Sessions(Title, new object[] { " A", 1, 1, 1, 0 }, new object[] { " B", 2, 1, 1, 0 });
            try
            {
                var Session = new ForumSessions();
                // A default object is used for every query; both upcoming lists must show A,
                // tomorrow, before B, the day after.
                Assert.Equal(new object[] { Title + " A", Title + " B" }, Mine(Session.SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome(), "ForumSessionsTitle", Title));
                Assert.Equal(new object[] { Title + " A", Title + " B" }, Mine(Session.SelectAllActiveUpcomingForumSessionsForListing(), "ForumSessionsTitle", Title));
                // The calendar is filtered by hand and must carry each date and the shared time
                // "18:30".
                var Calendar = Rows(Session.SelectAllcalender()).Where(R => ((string)R["ForumSessionsTitle"]).StartsWith(Title)).ToList();
                Assert.Equal(new object[] { DateTime.Today.AddDays(1), DateTime.Today.AddDays(2) }, Calendar.Select(R => R["ForumSessionsDate"]));
                Assert.All(Calendar, R => Assert.Equal("18:30", R["ForumSessionsTime"]));

                // Because the helper stores the suffixed title as the URL, B's title text finds
                // B's ID.
                Assert.Equal(IDs[1], Session.SelectForumSessionsIDbyForumSessionsTitleUrl(Title + " B"));
                // The object now points at A for the front-end lookup by ID.
                Session.ForumSessionsID = IDs[0];
                Assert.Equal(Title + " A", Read(Session.SelectForumSessionsDataForFrontEndByForumSessionsID()).Single()["ForumSessionsTitle"]);
                // The first two rows of the whole dashboard result, without Mine, must be B then
                // A, so these two must lead the list.
                Assert.Equal(new object[] { Title + " B", Title + " A" }, Rows(Session.SelectTopActiveDataForUserDashboard()).Take(2).Select(R => R["ForumSessionsTitle"]));
            }
            finally
            {
                // Runs even when an assertion fails, so home-flagged sessions do not crowd later
                // home lists.
                Delete(IDs);
            }
        }

        [Fact]
        public void UpcomingSessionsAreTheActiveOnesFromTodayOnThatTheViewerMaySee()
        {
            string Title = Unique("Session");
            // Seven sessions, each differing from an active, public, home-flagged one in a single
            // way: yesterday, today, inactive, users only, two days ahead, three days ahead, and
            // not on home.
            var IDs = Sessions(Title, new object[] { " past", -1, 1, 1, 0 }, new object[] { " today", 0, 1, 1, 0 }, new object[] { " off", 1, 0, 1, 0 },
                new object[] { " users", 1, 1, 1, 1 }, new object[] { " later", 2, 1, 1, 0 }, new object[] { " last", 3, 1, 1, 0 }, new object[] { " not on home", 1, 1, 0, 0 });
            try
            {
                // The viewer is set on a fresh object, and Mine keeps only this test's titles.
                Func<int, List<object>> Home = Viewer => Mine(new ForumSessions { DisplayForUserOrPublic = Viewer }.SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome(), "ForumSessionsTitle", Title);
                // A public viewer gets today, two days and three days ahead: yesterday is not
                // upcoming, the inactive, users-only and not-on-home rows are left out, and today
                // counts as upcoming.
                Assert.Equal(new object[] { Title + " today", Title + " later", Title + " last" }, Home(0));
                // For viewer 1 the users-only session, one day ahead, joins the list, and the
                // limit of three pushes out the session three days ahead.
                Assert.Equal(new object[] { Title + " today", Title + " users", Title + " later" }, Home(1));
                // The full listing has no limit and ignores the home flag, so the not-on-home
                // session appears by date among the rest, while the users-only session stays out
                // for a default viewer.
                Assert.Equal(new object[] { Title + " today", Title + " not on home", Title + " later", Title + " last" },
                    Mine(new ForumSessions().SelectAllActiveUpcomingForumSessionsForListing(), "ForumSessionsTitle", Title));
                // The calendar keeps the past session but drops the inactive one, so it filters by
                // status and not by date.
                var Calendar = Mine(new ForumSessions().SelectAllcalender(), "ForumSessionsTitle", Title);
                Assert.Contains(Title + " past", Calendar);
                Assert.DoesNotContain(Title + " off", Calendar);
                // The dashboard must also leave out the inactive session.
                Assert.DoesNotContain(Title + " off", Mine(new ForumSessions().SelectTopActiveDataForUserDashboard(), "ForumSessionsTitle", Title));
            }
            finally
            {
                Delete(IDs);
            }
        }

        [Fact]
        public void ForumSessionLookUpsFindOnlyWhatTheViewerMaySee()
        {
            string Title = Unique("Session");
            // Neither session is on home, so this test does not remove its rows; both are five
            // days ahead, one users-only and active, the other public and inactive.
            var IDs = Sessions(Title, new object[] { " users", 5, 1, 0, 1 }, new object[] { " off", 5, 0, 0, 0 });
            // An unknown URL is expected to give 0 rather than fail.
            Assert.Equal(0, new ForumSessions().SelectForumSessionsIDbyForumSessionsTitleUrl(Title + " none"));
            // The users-only session is hidden from a default viewer, so its URL also gives 0, and
            // viewer 1 must get its ID.
            Assert.Equal(0, new ForumSessions().SelectForumSessionsIDbyForumSessionsTitleUrl(Title + " users"));
            Assert.Equal(IDs[0], new ForumSessions { DisplayForUserOrPublic = 1 }.SelectForumSessionsIDbyForumSessionsTitleUrl(Title + " users"));
            // The lookup by ID follows the same rule: no row for a default viewer, one row for
            // viewer 1.
            Assert.Empty(Read(new ForumSessions { ForumSessionsID = IDs[0] }.SelectForumSessionsDataForFrontEndByForumSessionsID()));
            Assert.Single(Read(new ForumSessions { ForumSessionsID = IDs[0], DisplayForUserOrPublic = 1 }.SelectForumSessionsDataForFrontEndByForumSessionsID()));
            // An inactive session stays hidden even from viewer 1.
            Assert.Empty(Read(new ForumSessions { ForumSessionsID = IDs[1], DisplayForUserOrPublic = 1 }.SelectForumSessionsDataForFrontEndByForumSessionsID()));
        }

        // Job 44
        [Fact]
        public void PodcastsAdmin()
        {
            string Name = Unique("Podcast");
            var Podcast = new PodcastData { PodcastName = Name + " A", PodcastNameURL = "a", PodcastAudioLink = "a.mp3", DisplayOrder = 5, ActiveStatus = 1 };
            // The podcast is saved twice from one object, and the second ID must be the larger.
            int First = Podcast.SaveNewPodcast();
            Podcast.PodcastName = Name + " B";
            int Second = Podcast.SaveNewPodcast();
            Assert.True(Second > First);

            Podcast.PodcastID = Second;
            Podcast.PodcastName = Name + " B2";
            Podcast.PodcastPunchLine = "Listen";
            Podcast.ActiveStatus = 0;
            // Update and display-order change are separate calls on the second podcast, each
            // reporting one row.
            Assert.Equal(1, Podcast.UpdatePodcastByID());
            Podcast.DisplayOrder = 1;
            Assert.Equal(1, Podcast.UpdatePodcastDisplayOrder());
            var Row = Read(Podcast.SelectPodcastByID()).Single();
            Assert.Equal(Name + " B2", Row["PodcastName"]);
            Assert.Equal("Listen", Row["PodcastPunchLine"]);
            // The audio link was not changed on the object, so the update sends it again and it
            // must read back unchanged.
            Assert.Equal("a.mp3", Row["PodcastAudioLink"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // Filtered by name text, B2 before A; the dropdown below must map B2's text to the
            // second ID.
            new PodcastData { PodcastName = Name }.SelectAllPodcast(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Mine(Grid, "PodcastName", Name));
            var List = new DropDownList();
            Podcast.SelectAllPodcastForDD(List, "PodcastName", "PodcastID");
            Assert.Equal(Second.ToString(), List.Items.FindByText(Name + " B2").Value);

            // Moving the podcast to one past the maximum must make it the maximum.
            Podcast.DisplayOrder = Podcast.SelectMaxDisplayOrder() + 1;
            Podcast.UpdatePodcastDisplayOrder();
            Assert.Equal(Podcast.DisplayOrder, Podcast.SelectMaxDisplayOrder());

            // The bulk flip for podcasts: the first becomes inactive, the second active.
            Assert.Equal(2, new PodcastData { PodcastName = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new PodcastData { PodcastID = First }.SelectPodcastByID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Read(Podcast.SelectPodcastByID()).Single()["ActiveStatus"]);

            // Only the second podcast is deleted, then must no longer be found.
            Assert.Equal(1, Podcast.DeletPodcastByID());
            Assert.Empty(Read(Podcast.SelectPodcastByID()));

            // The refused name must make the save return 0 and publish an error.
            Fails(0, () => new PodcastData { PodcastName = Refused }.SaveNewPodcast());
        }

        // Job 45
        [Fact]
        public void PodcastsFromTheFeed()
        {
            string Name = Unique("Podcast");
            var Posted = new DateTime(2024, 5, 6, 7, 8, 9);
            // The feed save carries a content ID, a posted time down to the second and UpdatedBy;
            // the second save changes only the content ID and name.
            var Podcast = new PodcastData { PodcastContentID = 7001, PodcastName = Name + " A", PodcastAudioLink = "a.mp3", ActiveStatus = 1, PostedDate = Posted, UpdatedBy = "feed" };
            int First = Podcast.SaveNewPodcastByAPI();
            Podcast.PodcastContentID = 7002;
            Podcast.PodcastName = Name + " B";
            int Second = Podcast.SaveNewPodcastByAPI();
            Assert.True(Second > First);
            // The second row must keep the content ID, the exact posted time and UpdatedBy as they
            // were sent.
            var Row = Read(new PodcastData { PodcastID = Second }.SelectPodcastByID()).Single();
            Assert.Equal(7002, Row["PodcastContentID"]);
            Assert.Equal(Name + " B", Row["PodcastName"]);
            Assert.Equal(Posted, Row["PostedDate"]);
            Assert.Equal("feed", Row["UpdatedBy"]);

            // The feed save is also driven down the error path.
            Fails(0, () => new PodcastData { PodcastName = Refused }.SaveNewPodcastByAPI());
        }

        // Job 46
        [Fact]
        public void PodcastsOnTheSite()
        {
            string Name = Unique("Podcast");
            // B has the lower display order, -3 against -2, and is listed first although it was
            // saved later, so the listing is expected to follow display order ascending.
            new PodcastData { PodcastName = Name + " A", DisplayOrder = -2, ActiveStatus = 1 }.SaveNewPodcast();
            new PodcastData { PodcastName = Name + " B", DisplayOrder = -3, ActiveStatus = 1 }.SaveNewPodcast();
            Assert.Equal(new object[] { Name + " B", Name + " A" }, Mine(new PodcastData().SelectAllActivePodcastFroFrontEndListing(), "PodcastName", Name));
        }

        [Fact]
        public void PodcastAndVideoListingsShowActiveRowsThatTheViewerMaySee()
        {
            string Name = Unique("Media");
            // Public, users-only and inactive podcasts with the default display order.
            new PodcastData { PodcastName = Name + " public", ActiveStatus = 1 }.SaveNewPodcast();
            new PodcastData { PodcastName = Name + " users", ActiveStatus = 1, DisplayForUserOrPublic = 1 }.SaveNewPodcast();
            new PodcastData { PodcastName = Name + " off", ActiveStatus = 0 }.SaveNewPodcast();
            // A default viewer sees only the public podcast, and viewer 1 also sees the users-only
            // one, after the public one saved before it.
            Assert.Equal(new object[] { Name + " public" }, Mine(new PodcastData().SelectAllActivePodcastFroFrontEndListing(), "PodcastName", Name));
            Assert.Equal(new object[] { Name + " public", Name + " users" }, Mine(new PodcastData { DisplayForUserOrPublic = 1 }.SelectAllActivePodcastFroFrontEndListing(), "PodcastName", Name));

            // The same three cases for videos.
            new VideoData { VideoName = Name + " public", ActiveStatus = 1 }.SaveNewVideo();
            new VideoData { VideoName = Name + " users", ActiveStatus = 1, DisplayForUserOrPublic = 1 }.SaveNewVideo();
            new VideoData { VideoName = Name + " off", ActiveStatus = 0 }.SaveNewVideo();
            // Like podcasts, the active video list depends on the viewer.
            Assert.Equal(new object[] { Name + " public" }, Mine(new VideoData().SelectAllActiveideos(), "VideoName", Name));
            Assert.Equal(new object[] { Name + " public", Name + " users" }, Mine(new VideoData { DisplayForUserOrPublic = 1 }.SelectAllActiveideos(), "VideoName", Name));
            // The brief list ignores the viewer and shows both active videos, but not the inactive
            // one.
            Assert.Equal(new object[] { Name + " public", Name + " users" }, Mine(new VideoData().SelectAllBreifVideo(), "VideoName", Name));
            // The dashboard lists the users-only video, saved later, before the public one.
            Assert.Equal(new object[] { Name + " users", Name + " public" }, Mine(new VideoData().SelectTopActiveDataForDashboard(), "VideoName", Name));
        }

        // Job 47
        [Fact]
        public void PodcastUserTypes()
        {
            // Two podcasts and two user types; the second podcast is a control whose link must
            // survive the delete below.
            int Podcast = new PodcastData { PodcastName = Unique("Podcast") }.SaveNewPodcast();
            int Other = new PodcastData { PodcastName = Unique("Podcast") }.SaveNewPodcast();
            string Type = Unique("Type");
            int Members = new UserType { UserTypeName = Type + " members", ActiveStatus = 1 }.SaveNewUserType();
            int Guests = new UserType { UserTypeName = Type + " guests", ActiveStatus = 1 }.SaveNewUserType();
            var Link = new PodcastUserType { PodcastID = Podcast, UserTypeID = Members };
            // The first link save is expected to return a positive ID; the same object then saves
            // a second link after changing only the user type.
            Assert.True(Link.SavePodcastUserType() > 0);
            Link.UserTypeID = Guests;
            Link.SavePodcastUserType();
            new PodcastUserType { PodcastID = Other, UserTypeID = Members }.SavePodcastUserType();

            // The links of the first podcast must come in save order, members then guests, each
            // with its user type name and ID.
            var Links = Read(Link.SelectPodcastUserTypeDataByPodcastID());
            Assert.Equal(new object[] { Type + " members", Type + " guests" }, Links.Select(R => R["UserTypeName"]));
            Assert.Equal(new object[] { Members, Guests }, Links.Select(R => R["UserTypeID"]));
            Assert.All(Links, R => Assert.Equal(Podcast, R["PodcastID"]));

            // Deleting by podcast must remove exactly the two links of this podcast and leave the
            // single link of the other.
            Assert.Equal(2, Link.DeletePodcastUserTypeDataByPodcastID());
            Assert.Empty(Read(Link.SelectPodcastUserTypeDataByPodcastID()));
            Assert.Single(Read(new PodcastUserType { PodcastID = Other }.SelectPodcastUserTypeDataByPodcastID()));
        }

        // Job 48
        [Fact]
        public void VideosAdmin()
        {
            string Name = Unique("Video");
            // The video is saved twice from one object, and the second ID must be the larger.
            var Video = new VideoData { VideoName = Name + " A", VideoNameURL = "a", VideoLink = "https://v/a", DisplayOrder = 5, ActiveStatus = 1 };
            int First = Video.SaveNewVideo();
            Video.VideoName = Name + " B";
            int Second = Video.SaveNewVideo();
            Assert.True(Second > First);

            Video.VideoID = Second;
            Video.VideoName = Name + " B2";
            Video.VideoNameURL = "b2";
            Video.video_content = "About B";
            Video.ActiveStatus = 0;
            // Update and display-order change are separate calls on the second video, each
            // reporting one row.
            Assert.Equal(1, Video.UpdateVideoByID());
            Video.DisplayOrder = 1;
            Assert.Equal(1, Video.UpdateVideoDisplayOrder());
            var Row = Read(Video.SelectVideoByID()).Single();
            Assert.Equal(Name + " B2", Row["VideoName"]);
            Assert.Equal("b2", Row["VideoNameURL"]);
            Assert.Equal("About B", Row["video_content"]);
            // The link was not changed on the object, so the update sends it again and it must
            // read back unchanged.
            Assert.Equal("https://v/a", Row["VideoLink"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            // A second lookup by ID returns a data set and must show the same updated name.
            Assert.Equal(Name + " B2", Rows(Video.SelectVidesoByID()).Single()["VideoName"]);

            var Grid = new GridView();
            // Filtered by name text, B2 before A; the dropdown below must map A's text to the
            // first ID.
            new VideoData { VideoName = Name }.SelectAllVideo(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Mine(Grid, "VideoName", Name));
            var List = new DropDownList();
            Video.SelectAllVideoForDD(List, "VideoName", "VideoID");
            Assert.Equal(First.ToString(), List.Items.FindByText(Name + " A").Value);

            // Moving the video to one past the maximum must make it the maximum.
            Video.DisplayOrder = Video.SelectMaxDisplayOrder() + 1;
            Video.UpdateVideoDisplayOrder();
            Assert.Equal(Video.DisplayOrder, Video.SelectMaxDisplayOrder());

            // The bulk flip for videos: the first becomes inactive, the second active.
            Assert.Equal(2, new VideoData { VideoName = First + "," + Second, UpdatedBy = "boss" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new VideoData { VideoID = First }.SelectVideoByID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Read(Video.SelectVideoByID()).Single()["ActiveStatus"]);

            // After the delete, both lookups by ID must come back empty.
            Assert.Equal(1, Video.DeletVideoByID());
            Assert.Empty(Read(Video.SelectVideoByID()));
            Assert.Empty(Rows(Video.SelectVidesoByID()));
        }

        // Job 49
        [Fact]
        public void VideosFromTheFeed()
        {
            string Name = Unique("Video");
            var Posted = new DateTime(2024, 6, 7, 8, 9, 10);
            // Like the podcast feed, the video feed save carries a content ID, posted time and
            // UpdatedBy, and the second save changes only the content ID and name.
            var Video = new VideoData { VideoContentID = 8001, VideoName = Name + " A", VideoLink = "https://v/a", ActiveStatus = 1, PostedDate = Posted, UpdatedBy = "feed" };
            int First = Video.SaveNewVideoByAPI();
            Video.VideoContentID = 8002;
            Video.VideoName = Name + " B";
            int Second = Video.SaveNewVideoByAPI();
            Assert.True(Second > First);
            // The second row must keep the content ID, the exact posted time and UpdatedBy.
            var Row = Read(new VideoData { VideoID = Second }.SelectVideoByID()).Single();
            Assert.Equal(8002, Row["VideoContentID"]);
            Assert.Equal(Name + " B", Row["VideoName"]);
            Assert.Equal(Posted, Row["PostedDate"]);
            Assert.Equal("feed", Row["UpdatedBy"]);
        }

        // Job 50
        [Fact]
        public void VideosOnTheSite()
        {
            string Name = Unique("Video");
            // B has the lower display order, -3 against -2, and the active list must show it
            // first.
            new VideoData { VideoName = Name + " A", VideoNameURL = "a", VideoLink = "https://v/a", DisplayOrder = -2, ActiveStatus = 1 }.SaveNewVideo();
            new VideoData { VideoName = Name + " B", VideoNameURL = "b", VideoLink = "https://v/b", DisplayOrder = -3, ActiveStatus = 1 }.SaveNewVideo();
            Assert.Equal(new object[] { Name + " B", Name + " A" }, Mine(new VideoData().SelectAllActiveideos(), "VideoName", Name));
            // The brief list must hold each video's link and URL name, in the same order as the
            // names.
            var Brief = Rows(new VideoData().SelectAllBreifVideo()).Where(R => ((string)R["VideoName"]).StartsWith(Name)).ToList();
            Assert.Equal(new object[] { "https://v/b", "https://v/a" }, Brief.Select(R => R["VideoLink"]));
            Assert.Equal(new object[] { "b", "a" }, Brief.Select(R => R["VideoNameURL"]));
            // The first two rows of the whole dashboard, without Mine, must be B then A, the two
            // newest videos.
            Assert.Equal(new object[] { Name + " B", Name + " A" }, Rows(new VideoData().SelectTopActiveDataForDashboard()).Take(2).Select(R => R["VideoName"]));
        }

        // Job 51
        [Fact]
        public void VideoUserTypes()
        {
            // Two videos and two user types; the second video is a control whose link must survive
            // the delete below.
            int Video = new VideoData { VideoName = Unique("Video") }.SaveNewVideo();
            int Other = new VideoData { VideoName = Unique("Video") }.SaveNewVideo();
            string Type = Unique("Type");
            int Members = new UserType { UserTypeName = Type + " members", ActiveStatus = 1 }.SaveNewUserType();
            int Guests = new UserType { UserTypeName = Type + " guests", ActiveStatus = 1 }.SaveNewUserType();
            var Link = new VideoUserType { VideoID = Video, UserTypeID = Members };
            // The first link save is expected to return a positive ID; the same object then saves
            // a second link for the other user type.
            Assert.True(Link.SaveVideoUserType() > 0);
            Link.UserTypeID = Guests;
            Link.SaveVideoUserType();
            new VideoUserType { VideoID = Other, UserTypeID = Members }.SaveVideoUserType();

            // The links of the first video must come in save order, members then guests, each
            // carrying this video's ID.
            var Links = Read(Link.SelectVideoUserTypeDataByVideoID());
            Assert.Equal(new object[] { Type + " members", Type + " guests" }, Links.Select(R => R["UserTypeName"]));
            Assert.Equal(new object[] { Members, Guests }, Links.Select(R => R["UserTypeID"]));
            Assert.All(Links, R => Assert.Equal(Video, R["VideoID"]));

            // Deleting by video must remove exactly the two links of this video and leave the
            // single link of the other.
            Assert.Equal(2, Link.DeleteVideoUserTypeDataByVideoID());
            Assert.Empty(Read(Link.SelectVideoUserTypeDataByVideoID()));
            Assert.Single(Read(new VideoUserType { VideoID = Other }.SelectVideoUserTypeDataByVideoID()));
        }
    }
}
