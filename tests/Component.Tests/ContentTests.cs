/*
 * Tests the content classes end to end against a live database: banners, CMS pages, client logos,
 * team members, testimonials, gallery categories, gallery photos and newsletter subscriptions.
 * Each test saves rows through the save methods and uses the returned IDs to update, read back and
 * delete them. It checks the results through data readers, data sets, bound grids and bound list
 * controls, using the helpers Read, Rows, Unique and Fails inherited from Database. The tables are
 * shared by all tests, so each test tags its rows with a name from Unique. Where other rows may
 * also appear, it asserts with Contains, DoesNotContain or Before instead of exact lists. The
 * static Floor is the one piece of state shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

namespace Component.Tests
{
    public class ContentTests : Database
    {
        /// <summary>
        /// Hands the set's rows to the row-list overload of Column from the base class, so data
        /// sets and grids are checked the same way.
        /// </summary>
        static List<object> Column(DataSet Ds, string Name)
        {
            return Column(Rows(Ds), Name);
        }

        /// <summary>
        /// Reads the rows the grid was last bound to, so a grid bound twice reports only its second
        /// binding.
        /// </summary>
        static List<object> Column(GridView Grid, string Name)
        {
            return Column(Rows(Grid), Name);
        }

        // A display order below that of every row saved before, so that a top listing shows the rows saved next first
        static int Floor;
        /// <summary>
        /// Floor starts at 0 and every call lowers it by 1000: the first call returns -1000 and the
        /// second -2000. The site listings sort by ascending display order, so rows saved with this
        /// value come ahead of every row saved with an earlier value. The 1000 gap leaves room for
        /// the Order - 1 to Order + 25 range that TopListingsTakeTheFirstActiveFlaggedRows uses.
        /// </summary>
        static int Lowest()
        {
            return Floor -= 1000;
        }

        // Both listed, the first before the second
        static void Before(List<object> Listed, object First, object Second)
        {
            // Needed on its own: if First were missing, IndexOf(First) would be -1, which is below
            // any index of Second, so the next check alone would pass.
            Assert.Contains(First, Listed);
            // IndexOf finds the first occurrence, and a missing Second gives -1, so this also
            // fails when Second is absent.
            Assert.True(Listed.IndexOf(First) < Listed.IndexOf(Second), First + " before " + Second);
        }

        // Job 10
        [Fact]
        public void BannersAdmin()
        {
            // The admin grid filters on an exact BannerType, so a fresh type makes it list just
            // the two banners saved here.
            string Type = Unique("Type");
            var Banner = new BannerData { BannerType = Type, BannerTitle = "First", DisplayOrder = 2, ActiveStatus = 1, UpdatedBy = "admin" };
            // The same instance is saved twice with a new title, making two rows; each save
            // returns the new row's ID, and the later ID is the larger.
            int First = Banner.SaveNewBanner();
            Banner.BannerTitle = "Second";
            int Second = Banner.SaveNewBanner();
            Assert.True(Second > First);

            // Pointing BannerID at the second row makes the update calls change that row only;
            // each returns the count of rows changed.
            Banner.BannerID = Second;
            Banner.BannerTitle = "Second 2";
            Banner.BannerLink = "/offer";
            Banner.ActiveStatus = 0;
            Assert.Equal(1, Banner.UpdateBannerByBannerID());
            // Display order has its own update call, so it is set after the full update and
            // checked separately.
            Banner.DisplayOrder = 1;
            Assert.Equal(1, Banner.UpdateBannerDisplayOrder());
            var Row = Read(Banner.SelectBannerDataByBannerID()).Single();
            Assert.Equal("Second 2", Row["BannerTitle"]);
            Assert.Equal("/offer", Row["BannerLink"]);
            // The row keeps ActiveStatus 0, and the admin grid below still lists it, so admin
            // listings include inactive rows.
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(1, Row["DisplayOrder"]);

            var Grid = new GridView();
            Banner.SelectAllBannerDataForAdmin(Grid);
            // With display orders 1 and 2 as set above, the updated row comes first; the exact
            // two-item list also shows the type filter keeps out other tests' banners.
            Assert.Equal(new object[] { "Second 2", "First" }, Column(Grid, "BannerTitle"));

            // Deleting returns 1 and the row can no longer be read, so a deleted ID reads as an
            // empty result rather than an error.
            Assert.Equal(1, Banner.DeletBannerDataByBannerID());
            Assert.Empty(Read(Banner.SelectBannerDataByBannerID()));
        }

        // Job 11
        [Fact]
        public void BannersOnTheSite()
        {
            string Title = Unique("Banner");
            // Both banners share the Right type, so only ActiveStatus separates them in the
            // listings checked below.
            int On = new BannerData { BannerTitle = Title + " on", BannerType = "Right", ActiveStatus = 1 }.SaveNewBanner();
            int Off = new BannerData { BannerTitle = Title + " off", BannerType = "Right", ActiveStatus = 0 }.SaveNewBanner();
            var Titles = Column(new BannerData().SelectAllActiveBannerForFrontEnd(), "BannerTitle");
            Assert.Contains(Title + " on", Titles);
            Assert.DoesNotContain(Title + " off", Titles);

            // The by-ID select for right-hand ads returns the active row, and returns no row at
            // all for the inactive one even though its ID exists.
            Assert.Equal(Title + " on", Read(new BannerData { BannerID = On }.SelectRightAddsBannerActiveBannerByBannerID()).Single()["BannerTitle"]);
            Assert.Empty(Read(new BannerData { BannerID = Off }.SelectRightAddsBannerActiveBannerByBannerID()));
        }

        [Fact]
        public void TheBannerGridListsTheTypeSentOnly()
        {
            // The other banner's type is this type plus one letter. The grid's exact single-row
            // result therefore shows a type match must be whole, not a prefix or contained match.
            string Type = Unique("Type");
            new BannerData { BannerType = Type, BannerTitle = Type + " mine" }.SaveNewBanner();
            new BannerData { BannerType = Type + "x", BannerTitle = Type + " other" }.SaveNewBanner();
            var Grid = new GridView();
            new BannerData { BannerType = Type }.SelectAllBannerDataForAdmin(Grid);
            Assert.Equal(new object[] { Type + " mine" }, Column(Grid, "BannerTitle"));
        }

        // Job 12
        [Fact]
        public void CMSPagesAdmin()
        {
            string Title = Unique("Page");
            // UpdatedBy is set once here and carried by the same instance into every later save
            // and update call.
            var Page = new CMSData { CMSTitle = Title + " A", CMSTitleURL = "a", Descriptions = "<p>A</p>", ActiveStatus = 1, DisplayOrder = 4, UpdatedBy = "admin" };
            int First = Page.SaveNewCMSData();
            Page.CMSTitle = Title + " B";
            int Second = Page.SaveNewCMSData();
            Assert.True(Second > First);

            Page.CMSID = Second;
            Page.CMSTitle = Title + " B2";
            Page.MetaTitle = "Meta";
            Page.Banner2Punchline = "Punch";
            Assert.Equal(1, Page.UpdateCMSDataByCMSID());
            Page.DisplayOrder = 9;
            Assert.Equal(1, Page.UpdateCMSDisplayOrder());
            var Row = Read(Page.SelectCMSDataByCMSID()).Single();
            Assert.Equal(Title + " B2", Row["CMSTitle"]);
            Assert.Equal("Meta", Row["MetaTitle"]);
            Assert.Equal("Punch", Row["Banner2Punchline"]);
            Assert.Equal(9, Row["DisplayOrder"]);
            Assert.Equal("admin", Row["UpdatedBy"]);

            var Grid = new GridView();
            Page.SelectAllCMSByCMSCMSIDorNot(Grid);
            // The untouched page with display order 4 is listed before the updated one with order
            // 9.
            Before(Column(Grid, "CMSTitle"), Title + " A", Title + " B2");
            var Dd = new DropDownList();
            Page.SelectAllCMSForDD(Dd, "CMSTitle", "CMSID");
            // The drop-down takes CMSTitle as text and CMSID as value; FindByText returns null for
            // a missing title, and reading Value off null fails the test.
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Title + " A").Value);
            // At this point the page with display order 9 still exists, so the maximum is at least
            // 9.
            Assert.True(Page.SelectMaxDisplayOrder() >= 9);

            Assert.Equal(1, Page.DeleteCMSByCMSID());
            Assert.Empty(Read(Page.SelectCMSDataByCMSID()));

            // Fails and Refused come from the base class; the save and the update are each run
            // with the title Refused, and 0 is the result they are expected to give.
            Fails(0, () => new CMSData { CMSTitle = Refused }.SaveNewCMSData());
            Fails(0, () => new CMSData { CMSTitle = Refused }.UpdateCMSDataByCMSID());
        }

        // Job 13
        [Fact]
        public void ClientLogosAdmin()
        {
            string Name = Unique("Client");
            var Logo = new ClientLogo { ClientLogoName = Name + " A", ClientLogoImages = "a.png", ActiveStatus = 1, DisplayOrder = 3 };
            int First = Logo.SaveNewClientLogo();
            Logo.ClientLogoName = Name + " B";
            int Second = Logo.SaveNewClientLogo();
            Assert.True(Second > First);

            Logo.ClientLogoID = Second;
            Logo.ClientLogoName = Name + " B2";
            Logo.DisplayOnHome = 1;
            Assert.Equal(1, Logo.UpdateClientLogoByID());
            Logo.DisplayOrder = 2;
            Assert.Equal(1, Logo.UpdateClientLogoDisplayOrder());
            var Row = Read(Logo.SelectClientLogoByID()).Single();
            Assert.Equal(Name + " B2", Row["ClientLogoName"]);
            // DisplayOnHome is written by the full update, not only at save time.
            Assert.Equal(1, Row["DisplayOnHome"]);
            Assert.Equal(2, Row["DisplayOrder"]);

            var Grid = new GridView();
            Logo.SelectAllClientLogo(Grid);
            // The updated logo now has display order 2 and the other keeps 3, so it comes first.
            Before(Column(Grid, "ClientLogoName"), Name + " B2", Name + " A");
            var Dd = new DropDownList();
            Logo.SelectAllClientLogoForDD(Dd, "ClientLogoName", "ClientLogoID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            // The logo saved with display order 3 is still present, so the maximum cannot be below
            // it.
            Assert.True(Logo.SelectMaxDisplayOrder() >= 3);

            Assert.Equal(1, Logo.DeletClientLogoByID());
            Assert.Empty(Read(Logo.SelectClientLogoByID()));

            Fails(0, () => new ClientLogo { ClientLogoName = Refused }.SaveNewClientLogo());
        }

        // Job 14
        [Fact]
        public void ClientLogosOnTheSite()
        {
            string Name = Unique("Client");
            // The top-25 home listing takes only the first rows by display order, so the home logo
            // gets Lowest() to land within the cut however many logos exist.
            new ClientLogo { ClientLogoName = Name + " home", ActiveStatus = 1, DisplayOnHome = 1, DisplayOrder = Lowest() }.SaveNewClientLogo();
            new ClientLogo { ClientLogoName = Name + " on", ActiveStatus = 1 }.SaveNewClientLogo();
            new ClientLogo { ClientLogoName = Name + " off", ActiveStatus = 0, DisplayOnHome = 1 }.SaveNewClientLogo();
            var All = Column(new ClientLogo().SelectAllActiveClientLogo(), "ClientLogoName");
            Assert.Contains(Name + " home", All);
            Assert.Contains(Name + " on", All);
            Assert.DoesNotContain(Name + " off", All);
            // The home listing needs both flags: the "on" logo is active but not flagged, and the
            // "off" logo is flagged but inactive, so neither may appear.
            var Home = Column(new ClientLogo().SelectTop25ActiveClientLogoByDisplayOnHome(), "ClientLogoName");
            Assert.Contains(Name + " home", Home);
            Assert.DoesNotContain(Name + " on", Home);
            Assert.DoesNotContain(Name + " off", Home);
        }

        // Job 15
        [Fact]
        public void TeamAdmin()
        {
            string Name = Unique("Member");
            var Member = new TeamData { TeamName = Name + " A", TeamType = "Board", TeamLinkedInLink = "in/a", ActiveStatus = 1, DisplayOrder = 2 };
            int First = Member.SaveNewTeam();
            Member.TeamName = Name + " B";
            int Second = Member.SaveNewTeam();
            Assert.True(Second > First);

            Member.TeamID = Second;
            Member.TeamName = Name + " B2";
            Member.TeamTwitterLink = "@b";
            Member.TeamMessage = "Hello";
            Assert.Equal(1, Member.UpdateTeamByID());
            Member.DisplayOrder = 1;
            Assert.Equal(1, Member.UpdateTeamDisplayOrder());
            var Row = Read(Member.SelectTeamByID()).Single();
            Assert.Equal(Name + " B2", Row["TeamName"]);
            Assert.Equal("@b", Row["TeamTwitterLink"]);
            Assert.Equal("Hello", Row["TeamMessage"]);
            Assert.Equal(1, Row["DisplayOrder"]);

            var Grid = new GridView();
            // The admin team grid matches rows whose name contains TeamName, so the shared prefix
            // lists both members; display orders 1 and 2 set their order.
            new TeamData { TeamName = Name }.SelectAllTeam(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Grid, "TeamName"));
            var Dd = new DropDownList();
            Member.SelectAllTeamForDD(Dd, "TeamName", "TeamID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.True(Member.SelectMaxDisplayOrder() >= 2);
            // TeamName carries a comma-separated list of IDs here. Both members were active, so
            // each is flipped and the call reports 2 rows changed.
            Assert.Equal(2, new TeamData { TeamName = First + "," + Second, UpdatedBy = "admin" }.UpdateStatusInBulkByAdmin());
            // Member still holds the second ID, so this reads the updated member and finds it
            // flipped from 1 to 0.
            Assert.Equal(0, Read(Member.SelectTeamByID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Member.DeletTeamByID());
            Assert.Empty(Read(Member.SelectTeamByID()));

            // Fails from the base class runs the save with the title Refused and is given 0 as the
            // expected result.
            Fails(0, () => new TeamData { TeamName = Refused }.SaveNewTeam());
        }

        // Job 16
        [Fact]
        public void TeamOnTheSite()
        {
            string Name = Unique("Member");
            // Only ActiveStatus differs between the two members, so the front-end listing must
            // filter on it.
            new TeamData { TeamName = Name + " on", ActiveStatus = 1 }.SaveNewTeam();
            new TeamData { TeamName = Name + " off", ActiveStatus = 0 }.SaveNewTeam();
            var Names = Column(new TeamData().SelectAllActiveTeamDataForFrontEndListing(), "TeamName");
            Assert.Contains(Name + " on", Names);
            Assert.DoesNotContain(Name + " off", Names);
        }

        // Job 17
        [Fact]
        public void TestimonialsAdmin()
        {
            string Name = Unique("Client");
            var Said = new TestimonialData { TestimonialName = Name + " A", TestimonialMessage = "Good", ActiveStatus = 1, DisplayOrder = 2 };
            int First = Said.SaveNewTestimonial();
            Said.TestimonialName = Name + " B";
            int Second = Said.SaveNewTestimonial();
            Assert.True(Second > First);

            Said.TestimonialID = Second;
            Said.TestimonialName = Name + " B2";
            Said.TestimonialPunchline = "Best";
            Said.TestimonialVideo = "v.mp4";
            // DisplayOnConferences is written by the full update along with the other fields.
            Said.DisplayOnConferences = 1;
            Assert.Equal(1, Said.UpdateTestimonialByID());
            Said.DisplayOrder = 1;
            Assert.Equal(1, Said.UpdateTestimonialDisplayOrder());
            var Row = Read(Said.SelectTestimonialByID()).Single();
            Assert.Equal(Name + " B2", Row["TestimonialName"]);
            Assert.Equal("Best", Row["TestimonialPunchline"]);
            Assert.Equal("v.mp4", Row["TestimonialVideo"]);
            Assert.Equal(1, Row["DisplayOnConferences"]);

            var Grid = new GridView();
            new TestimonialData { TestimonialName = Name }.SelectAllTestimonial(Grid);
            // The grid filters on contained name, as with the team grid; display orders 1 and 2
            // give the order.
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Grid, "TestimonialName"));
            var Dd = new DropDownList();
            Said.SelectAllTestimonialForDD(Dd, "TestimonialName", "TestimonialID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.True(Said.SelectMaxDisplayOrder() >= 2);
            // Bulk status takes the IDs through TestimonialName; both testimonials were active, so
            // both become inactive.
            Assert.Equal(2, new TestimonialData { TestimonialName = First + "," + Second, UpdatedBy = "admin" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(Said.SelectTestimonialByID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Said.DeletTestimonialByID());
            Assert.Empty(Read(Said.SelectTestimonialByID()));

            // The save with the title Refused is run through Fails from the base class and
            // expected to give 0.
            Fails(0, () => new TestimonialData { TestimonialName = Refused }.SaveNewTestimonial());
        }

        // Job 18
        [Fact]
        public void TestimonialsOnTheSite()
        {
            string Name = Unique("Client");
            // The home and conference testimonials share one low order so they fall within the
            // first 5 and first 6 of their listings.
            int Order = Lowest();
            new TestimonialData { TestimonialName = Name + " home", ActiveStatus = 1, DisplayOnHome = 1, DisplayOrder = Order }.SaveNewTestimonial();
            new TestimonialData { TestimonialName = Name + " conf", ActiveStatus = 1, DisplayOnConferences = 1, DisplayOrder = Order }.SaveNewTestimonial();
            // The inactive testimonial sorts one place ahead of the others. If a listing ignored
            // ActiveStatus, it would take the first slot and appear in the results.
            new TestimonialData { TestimonialName = Name + " off", ActiveStatus = 0, DisplayOnHome = 1, DisplayOnConferences = 1, DisplayOrder = Order - 1 }.SaveNewTestimonial();
            var All = Column(new TestimonialData().SelectAllActiveTestimonial(), "TestimonialName");
            Assert.Contains(Name + " home", All);
            Assert.Contains(Name + " conf", All);
            Assert.DoesNotContain(Name + " off", All);
            var Home = Column(new TestimonialData().SelectTop5ActiveTestimonialByDisplayOnHome(), "TestimonialName");
            Assert.Contains(Name + " home", Home);
            Assert.DoesNotContain(Name + " conf", Home);
            Assert.DoesNotContain(Name + " off", Home);
            // The conference listing keys on DisplayOnConferences only: the home-only testimonial
            // stays out even though it is active.
            var Conferences = Column(new TestimonialData().SelectTop6ActiveTestimonialByDisplayOnConferences(), "TestimonialName");
            Assert.Contains(Name + " conf", Conferences);
            Assert.DoesNotContain(Name + " home", Conferences);
            Assert.DoesNotContain(Name + " off", Conferences);
        }

        // Job 19
        [Fact]
        public void GalleryCategoriesAdmin()
        {
            string Name = Unique("Album");
            var Category = new GalleryCategory { GalleryCategoryName = Name + " A", GalleryCategoryNameURL = "a", ActiveStatus = 1, DisplayOrder = 2 };
            int First = Category.SaveNewGalleryCategory();
            Category.GalleryCategoryName = Name + " B";
            int Second = Category.SaveNewGalleryCategory();
            Assert.True(Second > First);

            Category.GalleryCategoryID = Second;
            Category.GalleryCategoryName = Name + " B2";
            Category.GalleryCategoryImages = "b.png";
            Assert.Equal(1, Category.UpdateGalleryCategoryByID());
            Category.DisplayOrder = 1;
            Assert.Equal(1, Category.UpdateGalleryCategoryDisplayOrder());
            var Row = Read(Category.SelectGalleryCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["GalleryCategoryName"]);
            Assert.Equal("b.png", Row["GalleryCategoryImages"]);
            Assert.Equal(1, Row["DisplayOrder"]);

            var Grid = new GridView();
            new GalleryCategory { GalleryCategoryName = Name }.SelectAllGalleryCategory(Grid);
            // The category grid matches contained names, so the shared prefix lists both
            // categories; display orders 1 and 2 decide their order.
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Grid, "GalleryCategoryName"));
            var Dd = new DropDownList();
            Category.SelectAllGalleryCategoryForDD(Dd, "GalleryCategoryName", "GalleryCategoryID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.True(Category.SelectMaxDisplayOrder() >= 2);
            // Both categories were active, so the bulk call flips two rows and the second category
            // reads back as inactive.
            Assert.Equal(2, new GalleryCategory { GalleryCategoryName = First + "," + Second, UpdatedBy = "admin" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(Category.SelectGalleryCategoryByID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Category.DeletGalleryCategoryByID());
            Assert.Empty(Read(Category.SelectGalleryCategoryByID()));
        }

        // Job 20
        [Fact]
        public void GalleryAdmin()
        {
            string Name = Unique("Photo");
            // A category is saved first so the photos can carry its real ID, which the grid joins
            // on to show GalleryCategoryName.
            int Album = new GalleryCategory { GalleryCategoryName = Name + " album", ActiveStatus = 1 }.SaveNewGalleryCategory();
            var Photo = new GalleryData { GalleryCategoryID = Album, GalleryName = Name + " A", GalleryImage = "a.jpg", ActiveStatus = 1, DisplayOrder = 2 };
            int First = Photo.SaveNewGallery();
            Photo.GalleryName = Name + " B";
            int Second = Photo.SaveNewGallery();
            Assert.True(Second > First);

            Photo.GalleryID = Second;
            Photo.GalleryName = Name + " B2";
            Photo.DisplayForUserOrPublic = 1;
            Assert.Equal(1, Photo.UpdateGalleryByID());
            Photo.DisplayOrder = 1;
            Assert.Equal(1, Photo.UpdateGalleryDisplayOrder());
            var Row = Read(Photo.SelectGalleryByID()).Single();
            Assert.Equal(Name + " B2", Row["GalleryName"]);
            // The update keeps the category ID the instance was saved with.
            Assert.Equal(Album, Row["GalleryCategoryID"]);
            Assert.Equal(1, Row["DisplayForUserOrPublic"]);
            Assert.Equal(1, Row["DisplayOrder"]);

            var Grid = new GridView();
            new GalleryData { GalleryName = Name }.SelectAllGallery(Grid);
            var Listed = Rows(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Listed, "GalleryName"));
            // Every listed row carries the category name through the join, not only the category
            // ID.
            Assert.All(Listed, R => Assert.Equal(Name + " album", R["GalleryCategoryName"]));
            var Dd = new DropDownList();
            Photo.SelectAllGalleryForDD(Dd, "GalleryName", "GalleryID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.True(Photo.SelectMaxDisplayOrder() >= 2);
            // The gallery's bulk call takes its IDs through GalleryName and flips both photos from
            // active to inactive.
            Assert.Equal(2, new GalleryData { GalleryName = First + "," + Second, UpdatedBy = "admin" }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(Photo.SelectGalleryByID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Photo.DeletGalleryByID());
            Assert.Empty(Read(Photo.SelectGalleryByID()));

            // Both the save and the update are run through Fails with the title Refused and
            // expected to give 0.
            Fails(0, () => new GalleryData { GalleryName = Refused }.SaveNewGallery());
            Fails(0, () => new GalleryData { GalleryName = Refused }.UpdateGalleryByID());
        }

        // Job 21
        [Fact]
        public void GalleryOnTheSite()
        {
            string Name = Unique("Photo");
            int Album = new GalleryCategory { GalleryCategoryName = Name + " album", ActiveStatus = 1 }.SaveNewGalleryCategory();
            new GalleryData { GalleryCategoryID = Album, GalleryName = Name + " on", ActiveStatus = 1 }.SaveNewGallery();
            new GalleryData { GalleryCategoryID = Album, GalleryName = Name + " off", ActiveStatus = 0 }.SaveNewGallery();
            var Listed = Rows(new GalleryData().SelectAllActiveGalleryDataForFrontEndListing());
            // Single picks the active photo by name and fails on none or on duplicates; the
            // front-end listing also carries the joined category name.
            Assert.Equal(Name + " album", Listed.Single(R => (string)R["GalleryName"] == Name + " on")["GalleryCategoryName"]);
            Assert.DoesNotContain(Name + " off", Column(Listed, "GalleryName"));
        }

        // Job 22
        [Fact]
        public void NewsletterSignUp()
        {
            // Spaces in the Unique value become dots, so the mail suffix has none; the two
            // addresses differ only in their a. and b. prefixes.
            string Mail = Unique("sign").Replace(' ', '.') + "@example.com";
            int First = new Subscribe { EmailID = "a." + Mail }.SaveNewSubscribeData();
            int Second = new Subscribe { EmailID = "b." + Mail }.SaveNewSubscribeData();
            Assert.True(Second > First);
            var Grid = new GridView();
            new Subscribe().SelectAllSubscriptiondata(Grid);
            // The grid holds every subscription, so the rows of this test are picked out by their
            // address suffix.
            var Mine = Rows(Grid).Where(R => ((string)R["EmailID"]).EndsWith(Mail)).ToList();
            // The newer subscription is listed first.
            Assert.Equal(new object[] { Second, First }, Column(Mine, "SubscribeID"));
            // Subscribe sets only EmailID, so PostedDate is stamped by the save itself; it must
            // lie within five minutes of the current UTC time.
            Assert.All(Mine, R => Assert.True(Math.Abs(((DateTime)R["PostedDate"] - DateTime.UtcNow).TotalMinutes) < 5));

            Fails(0, () => new Subscribe { EmailID = Refused }.SaveNewSubscribeData());
        }

        // Job 23
        [Fact]
        public void SubscriptionsAdmin()
        {
            string Mail = Unique("admin").Replace(' ', '.') + "@example.com";
            int First = new Subscribe { EmailID = "a." + Mail }.SaveNewSubscribeData();
            int Second = new Subscribe { EmailID = "b." + Mail }.SaveNewSubscribeData();

            var Grid = new GridView();
            new Subscribe().SelectAllSubscriptiondata(Grid);
            // The two subscriptions just saved are the newest, so they head the whole grid in
            // newest-first order, provided nothing else saves a subscription at the same time.
            Assert.Equal(new object[] { "b." + Mail, "a." + Mail }, Column(Grid, "EmailID").Take(2));
            var Recent = new GridView();
            new Subscribe().SelectRecent5Subscriptiondata(Recent);
            // The recent grid uses the same newest-first order, checked here by ID.
            Assert.Equal(new object[] { Second, First }, Column(Recent, "SubscribeID").Take(2));
            var List = new ListBox();
            // The list box shows EmailID as text and holds SubscribeID as the value.
            new Subscribe().SelectAllSubscribeUserDataFormail(List, "EmailID", "SubscribeID");
            Assert.Equal(First.ToString(), List.Items.FindByText("a." + Mail).Value);
            // The instance serves on after its export
            var Admin = new Subscribe();
            var Export = Column(Admin.ExportEmailIDsintoExcel(), "EmailID");
            Assert.Contains("a." + Mail, Export);
            Assert.Contains("b." + Mail, Export);

            // The instance that ran the export now deletes the first subscription by ID; the
            // delete returns 1.
            Admin.SubscribeID = First;
            Assert.Equal(1, Admin.DeleteSubscriptionDataBySubscriptionID());
            // Rebinding the same grid replaces its earlier rows, so the deleted address must be
            // gone from the fresh listing.
            new Subscribe().SelectAllSubscriptiondata(Grid);
            Assert.DoesNotContain("a." + Mail, Column(Grid, "EmailID"));
        }

        // The rules the jobs rest on

        [Fact]
        public void SiteListingsFollowDisplayOrder()
        {
            string Name = Unique("Order");
            // The row with order 2 is saved before the row with order 1. Listing order 1 first
            // therefore shows the sort follows display order and not save order or ID.
            new BannerData { BannerTitle = Name + " 2", ActiveStatus = 1, DisplayOrder = 2 }.SaveNewBanner();
            new BannerData { BannerTitle = Name + " 1", ActiveStatus = 1, DisplayOrder = 1 }.SaveNewBanner();
            Before(Column(new BannerData().SelectAllActiveBannerForFrontEnd(), "BannerTitle"), Name + " 1", Name + " 2");
            new ClientLogo { ClientLogoName = Name + " 2", ActiveStatus = 1, DisplayOrder = 2 }.SaveNewClientLogo();
            new ClientLogo { ClientLogoName = Name + " 1", ActiveStatus = 1, DisplayOrder = 1 }.SaveNewClientLogo();
            Before(Column(new ClientLogo().SelectAllActiveClientLogo(), "ClientLogoName"), Name + " 1", Name + " 2");
            new TeamData { TeamName = Name + " 2", ActiveStatus = 1, DisplayOrder = 2 }.SaveNewTeam();
            new TeamData { TeamName = Name + " 1", ActiveStatus = 1, DisplayOrder = 1 }.SaveNewTeam();
            Before(Column(new TeamData().SelectAllActiveTeamDataForFrontEndListing(), "TeamName"), Name + " 1", Name + " 2");
            new TestimonialData { TestimonialName = Name + " 2", ActiveStatus = 1, DisplayOrder = 2 }.SaveNewTestimonial();
            new TestimonialData { TestimonialName = Name + " 1", ActiveStatus = 1, DisplayOrder = 1 }.SaveNewTestimonial();
            Before(Column(new TestimonialData().SelectAllActiveTestimonial(), "TestimonialName"), Name + " 1", Name + " 2");
            new GalleryData { GalleryName = Name + " 2", ActiveStatus = 1, DisplayOrder = 2 }.SaveNewGallery();
            new GalleryData { GalleryName = Name + " 1", ActiveStatus = 1, DisplayOrder = 1 }.SaveNewGallery();
            Before(Column(new GalleryData().SelectAllActiveGalleryDataForFrontEndListing(), "GalleryName"), Name + " 1", Name + " 2");
        }

        [Fact]
        public void TopListingsTakeTheFirstActiveFlaggedRows()
        {
            string Name = Unique("Top");
            int Order = Lowest();
            // Twenty-six flagged, active logos take orders Order to Order + 25, one more than the
            // top-25 listing can hold.
            for (int i = 0; i < 26; i++)
            {
                new ClientLogo { ClientLogoName = Name + " " + i, ActiveStatus = 1, DisplayOnHome = 1, DisplayOrder = Order + i }.SaveNewClientLogo();
            }
            // Both extra logos sit at Order - 1, ahead of the 26: one is inactive and one is not
            // flagged for home, so the filters must skip them.
            new ClientLogo { ClientLogoName = Name + " off", ActiveStatus = 0, DisplayOnHome = 1, DisplayOrder = Order - 1 }.SaveNewClientLogo();
            new ClientLogo { ClientLogoName = Name + " not home", ActiveStatus = 1, DisplayOrder = Order - 1 }.SaveNewClientLogo();
            // The exact list of names 0 to 24 proves three things: the two rows at Order - 1 are
            // skipped, the row at Order + 25 is cut, and Lowest put the whole set ahead of earlier
            // rows.
            Assert.Equal(Enumerable.Range(0, 25).Select(i => (object)(Name + " " + i)),
                Column(new ClientLogo().SelectTop25ActiveClientLogoByDisplayOnHome(), "ClientLogoName"));

            for (int i = 0; i < 7; i++)
            {
                // Seven testimonials carry both flags, so the same rows feed both top listings: 5
                // for home, 6 for conferences.
                new TestimonialData { TestimonialName = Name + " " + i, ActiveStatus = 1, DisplayOnHome = 1, DisplayOnConferences = 1, DisplayOrder = Order + i }.SaveNewTestimonial();
            }
            // The inactive testimonial sorts ahead of all seven, so each listing's active filter
            // is checked at the front of its list.
            new TestimonialData { TestimonialName = Name + " off", ActiveStatus = 0, DisplayOnHome = 1, DisplayOnConferences = 1, DisplayOrder = Order - 1 }.SaveNewTestimonial();
            Assert.Equal(Enumerable.Range(0, 5).Select(i => (object)(Name + " " + i)),
                Column(new TestimonialData().SelectTop5ActiveTestimonialByDisplayOnHome(), "TestimonialName"));
            // The conference listing yields names 0 to 5, one more than the home listing, so its
            // limit is 6.
            Assert.Equal(Enumerable.Range(0, 6).Select(i => (object)(Name + " " + i)),
                Column(new TestimonialData().SelectTop6ActiveTestimonialByDisplayOnConferences(), "TestimonialName"));
        }

        [Fact]
        public void AdminGridsFilterByNameContainedInAnyCase()
        {
            string Name = Unique("Filter");
            // Part drops the first seven characters of the name and changes its case, so it
            // matches only inside the name and only when case is ignored.
            string Part = Name.Substring(7).ToUpper();
            new TeamData { TeamName = Name }.SaveNewTeam();
            // A second name from Unique must not contain Part; the exact single-row results below
            // rely on that.
            new TeamData { TeamName = Unique("Filter") }.SaveNewTeam();
            var Grid = new GridView();
            // The same grid is rebound for each class; each binding replaces the rows of the one
            // before.
            new TeamData { TeamName = Part }.SelectAllTeam(Grid);
            Assert.Equal(new object[] { Name }, Column(Grid, "TeamName"));
            new TestimonialData { TestimonialName = Name }.SaveNewTestimonial();
            new TestimonialData { TestimonialName = Part }.SelectAllTestimonial(Grid);
            Assert.Equal(new object[] { Name }, Column(Grid, "TestimonialName"));
            new GalleryCategory { GalleryCategoryName = Name }.SaveNewGalleryCategory();
            new GalleryCategory { GalleryCategoryName = Part }.SelectAllGalleryCategory(Grid);
            Assert.Equal(new object[] { Name }, Column(Grid, "GalleryCategoryName"));
            new GalleryData { GalleryName = Name }.SaveNewGallery();
            new GalleryData { GalleryName = Part }.SelectAllGallery(Grid);
            Assert.Equal(new object[] { Name }, Column(Grid, "GalleryName"));

            // A team filter left unset lists all members, including the one saved here.
            new TeamData().SelectAllTeam(Grid);
            Assert.Contains(Name, Column(Grid, "TeamName"));
        }

        [Fact]
        public void BulkStatusFlipsTheListedRowsOnly()
        {
            string Name = Unique("Bulk");
            int On = new TeamData { TeamName = Name + " on", ActiveStatus = 1 }.SaveNewTeam();
            int Off = new TeamData { TeamName = Name + " off", ActiveStatus = 0 }.SaveNewTeam();
            int Left = new TeamData { TeamName = Name + " left", ActiveStatus = 1 }.SaveNewTeam();
            // The IDs of the active and inactive members are listed; the call flips each listed
            // row, changing two and leaving the third alone.
            Assert.Equal(2, new TeamData { TeamName = On + "," + Off, UpdatedBy = "editor" }.UpdateStatusInBulkByAdmin());
            var Status = new[] { On, Off, Left }.Select(Id => Read(new TeamData { TeamID = Id }.SelectTeamByID()).Single()).ToList();
            // The listed members swap status: the active one becomes 0 and the inactive one 1,
            // while the unlisted one keeps 1.
            Assert.Equal(new object[] { 0, 1, 1 }, Status.Select(R => R["ActiveStatus"]));
            // The editor name is written to the flipped rows only; the unlisted member, saved
            // without UpdatedBy, reads back an empty string.
            Assert.Equal(new object[] { "editor", "editor", "" }, Status.Select(R => R["UpdatedBy"]));

            int Shown = new GalleryData { GalleryName = Name, ActiveStatus = 1 }.SaveNewGallery();
            // A single ID with no comma is accepted. The first call hides the active photo from
            // the front-end listing, and a second call flips it back.
            Assert.Equal(1, new GalleryData { GalleryName = Shown.ToString() }.UpdateStatusInBulkByAdmin());
            Assert.DoesNotContain(Name, Column(new GalleryData().SelectAllActiveGalleryDataForFrontEndListing(), "GalleryName"));
            Assert.Equal(1, new GalleryData { GalleryName = Shown.ToString() }.UpdateStatusInBulkByAdmin());
            Assert.Contains(Name, Column(new GalleryData().SelectAllActiveGalleryDataForFrontEndListing(), "GalleryName"));
        }

        [Fact]
        public void MaxDisplayOrderIsTheHighest()
        {
            // Saving the current maximum plus 7 gives a row that is strictly highest, so the
            // maximum must then equal it: for example, 40 becomes 47.
            int Cms = new CMSData().SelectMaxDisplayOrder() + 7;
            new CMSData { CMSTitle = Unique("Max"), DisplayOrder = Cms }.SaveNewCMSData();
            Assert.Equal(Cms, new CMSData().SelectMaxDisplayOrder());
            int Logo = new ClientLogo().SelectMaxDisplayOrder() + 7;
            new ClientLogo { ClientLogoName = Unique("Max"), DisplayOrder = Logo }.SaveNewClientLogo();
            Assert.Equal(Logo, new ClientLogo().SelectMaxDisplayOrder());
            int Team = new TeamData().SelectMaxDisplayOrder() + 7;
            new TeamData { TeamName = Unique("Max"), DisplayOrder = Team }.SaveNewTeam();
            Assert.Equal(Team, new TeamData().SelectMaxDisplayOrder());
            int Said = new TestimonialData().SelectMaxDisplayOrder() + 7;
            new TestimonialData { TestimonialName = Unique("Max"), DisplayOrder = Said }.SaveNewTestimonial();
            Assert.Equal(Said, new TestimonialData().SelectMaxDisplayOrder());
            int Album = new GalleryCategory().SelectMaxDisplayOrder() + 7;
            new GalleryCategory { GalleryCategoryName = Unique("Max"), DisplayOrder = Album }.SaveNewGalleryCategory();
            Assert.Equal(Album, new GalleryCategory().SelectMaxDisplayOrder());
            int Photo = new GalleryData().SelectMaxDisplayOrder() + 7;
            new GalleryData { GalleryName = Unique("Max"), DisplayOrder = Photo }.SaveNewGallery();
            Assert.Equal(Photo, new GalleryData().SelectMaxDisplayOrder());
        }

        [Fact]
        public void AMissingIDFindsAndChangesNothing()
        {
            // No saved row is expected to reach int.MaxValue as an ID. Selects return no rows, and
            // updates and deletes report 0 rows changed instead of failing.
            var Banner = new BannerData { BannerID = int.MaxValue, BannerTitle = "None" };
            Assert.Empty(Read(Banner.SelectBannerDataByBannerID()));
            Assert.Equal(0, Banner.UpdateBannerByBannerID());
            Assert.Equal(0, Banner.DeletBannerDataByBannerID());
            var Page = new CMSData { CMSID = int.MaxValue };
            Assert.Empty(Read(Page.SelectCMSDataByCMSID()));
            Assert.Equal(0, Page.UpdateCMSDisplayOrder());
            var Photo = new GalleryData { GalleryID = int.MaxValue };
            Assert.Empty(Read(Photo.SelectGalleryByID()));
            Assert.Equal(0, Photo.UpdateGalleryByID());
            Assert.Equal(0, new Subscribe { SubscribeID = int.MaxValue }.DeleteSubscriptionDataBySubscriptionID());
        }

        [Fact]
        public void RecentSubscriptionsAreTheNewestFive()
        {
            string Mail = Unique("recent").Replace(' ', '.') + "@example.com";
            // Six subscriptions are saved in turn. Ids[0] is the oldest, and Ids[5] is the newest.
            var Ids = Enumerable.Range(0, 6).Select(i => new Subscribe { EmailID = i + "." + Mail }.SaveNewSubscribeData()).ToList();
            var Recent = new GridView();
            new Subscribe().SelectRecent5Subscriptiondata(Recent);
            // Range(1, 5) reversed gives 5, 4, 3, 2, 1: the five newest IDs, newest first, with
            // Ids[0] dropped.
            Assert.Equal(Enumerable.Range(1, 5).Reverse().Select(i => (object)Ids[i]), Column(Recent, "SubscribeID"));
            // The SNO column, as GdBind_SNO adds it, numbers the bound rows from 1 in listed
            // order, so the five rows read 1 to 5.
            Assert.Equal(Enumerable.Range(1, 5), Rows(Recent).Select(R => (int)R["SNO"]));
        }
    }
}
