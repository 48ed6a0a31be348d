using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

namespace Component.Tests
{
    public class PapersTests : Database
    {
        static int AnalysisCategory(string Name, string Url = "")
        {
            return new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name, AnalysisAndOpinionPaperCategoryNameURL = Url, ActiveStatus = 1 }.SaveNewAnalysisAndOpinionPaperCategory();
        }

        static int ConclusionCategory(string Name, string Url = "")
        {
            return new ConclusionPaperCategory { ConclusionPaperCategoryName = Name, ConclusionPaperCategoryNameURL = Url, ActiveStatus = 1 }.SaveNewConclusionPaperCategory();
        }

        static int Analysis(int Category, string Title, int Active = 1, int ForUsers = 0, string Url = "")
        {
            return new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = Category, AnalysisAndOpinionPaperTitle = Title, AnalysisAndOpinionPaperTitleURL = Url, ActiveStatus = Active, DisplayForUserOrPublic = ForUsers }.SaveNewAnalysisAndOpinionPaperData();
        }

        static int Conclusion(int Category, string Title, int Active = 1, int ForUsers = 0, string Url = "")
        {
            return new ConclusionPaperData { ConclusionPaperCategoryID = Category, ConclusionPaperTitle = Title, ConclusionPaperTitleURL = Url, ActiveStatus = Active, DisplayForUserOrPublic = ForUsers }.SaveNewConclusionPaperData();
        }

        static List<object> Column(IEnumerable<DataRow> Rows, string Name)
        {
            return Rows.Select(R => R[Name]).ToList();
        }

        static List<object> Column(IEnumerable<Dictionary<string, object>> Rows, string Name)
        {
            return Rows.Select(R => R[Name]).ToList();
        }

        [Fact]
        public void UserTypesAdmin()
        {
            string Name = Unique("UserType");
            var Type = new UserType { UserTypeName = Name + " A", UserTypeNameURL = "a", DisplayOrder = 1, ActiveStatus = 1, UpdatedBy = "admin" };
            int First = Type.SaveNewUserType();
            Type.UserTypeName = Name + " B";
            int Second = Type.SaveNewUserType();
            Assert.True(Second > First);

            Type.UserTypeID = Second;
            Type.UserTypeName = Name + " B2";
            Type.ActiveStatus = 0;
            Assert.Equal(1, Type.UpdateUserTypeByID());
            var Row = Read(Type.SelectUserTypeByID()).Single();
            Assert.Equal(Name + " B2", Row["UserTypeName"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            Type.DisplayOrder = Type.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Type.UpdateUserTypeDisplayOrder());
            Assert.Equal(Type.DisplayOrder, Type.SelectMaxDisplayOrder());

            var Grid = new GridView();
            new UserType { UserTypeName = Name }.SelectAllUserType(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "UserTypeName"));
            var Dd = new DropDownList();
            Type.SelectAllUserTypeForDD(Dd, "UserTypeName", "UserTypeID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.Contains(Name + " B2", Texts(Dd));
            Assert.Contains(Name + " B2", Column(Rows(Type.SelectAllUserTypeForAdmin()), "UserTypeName"));
            Assert.DoesNotContain(Name + " B2", Column(Rows(Type.SelectAllActiveUserTypeForAdmin()), "UserTypeName"));

            Type.UserTypeName = First + "," + Second;
            Assert.Equal(2, Type.UpdateStatusInBulkByAdmin());
            var Active = Column(Rows(Type.SelectAllActiveUserTypeForAdmin()), "UserTypeName");
            Assert.Contains(Name + " B2", Active);
            Assert.DoesNotContain(Name + " A", Active);

            Type.UserTypeID = First;
            Assert.Equal(1, Type.DeletUserTypeByID());
            Assert.Empty(Read(Type.SelectUserTypeByID()));
        }

        [Fact]
        public void AnalysisAndOpinionPaperCategoriesAdmin()
        {
            string Name = Unique("Category");
            var Category = new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name + " A", DisplayOrder = 1, ActiveStatus = 1, MetaTitle = "m" };
            int First = Category.SaveNewAnalysisAndOpinionPaperCategory();
            Category.AnalysisAndOpinionPaperCategoryName = Name + " B";
            int Second = Category.SaveNewAnalysisAndOpinionPaperCategory();

            Category.AnalysisAndOpinionPaperCategoryID = Second;
            Category.AnalysisAndOpinionPaperCategoryName = Name + " B2";
            Category.AnalysisAndOpinionPaperCategoryNameURL = "b2";
            Category.ActiveStatus = 0;
            Assert.Equal(1, Category.UpdateAnalysisAndOpinionPaperCategoryByID());
            var Row = Read(Category.SelectAnalysisAndOpinionPaperCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["AnalysisAndOpinionPaperCategoryName"]);
            Assert.Equal("b2", Row["AnalysisAndOpinionPaperCategoryNameURL"]);
            Assert.Equal("m", Row["MetaTitle"]);

            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Category.UpdateAnalysisAndOpinionPaperCategoryDisplayOrder());
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            var Grid = new GridView();
            new AnalysisAndOpinionPaperCategory { AnalysisAndOpinionPaperCategoryName = Name }.SelectAllAnalysisAndOpinionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "AnalysisAndOpinionPaperCategoryName"));
            var All = new DropDownList();
            Category.SelectAllAnalysisAndOpinionPaperCategoryForDD(All, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            Assert.Equal(Second.ToString(), All.Items.FindByText(Name + " B2").Value);
            var Active = new DropDownList();
            new AnalysisAndOpinionPaperCategory { ActiveStatus = 1 }.SelectAllActiveAnalysisAndOpinionPaperCategoryForDD(Active, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            Category.AnalysisAndOpinionPaperCategoryName = First + "," + Second;
            Assert.Equal(2, Category.UpdateStatusInBulkByAdmin());
            Active = new DropDownList();
            new AnalysisAndOpinionPaperCategory { ActiveStatus = 1 }.SelectAllActiveAnalysisAndOpinionPaperCategoryForDD(Active, "AnalysisAndOpinionPaperCategoryName", "AnalysisAndOpinionPaperCategoryID");
            Assert.Contains(Name + " B2", Texts(Active));
            Assert.DoesNotContain(Name + " A", Texts(Active));

            Category.AnalysisAndOpinionPaperCategoryID = First;
            Assert.Equal(1, Category.DeletAnalysisAndOpinionPaperCategoryByID());
            Assert.Empty(Read(Category.SelectAnalysisAndOpinionPaperCategoryByID()));
        }

        [Fact]
        public void CategoriesAreFoundByTheirURLName()
        {
            string Url = Unique("url");
            int Analysis1 = AnalysisCategory(Unique("Category"), Url + "-a");
            int Analysis2 = AnalysisCategory(Unique("Category"), Url + "-b");
            int Conclusion1 = ConclusionCategory(Unique("Category"), Url + "-c");
            int Conclusion2 = ConclusionCategory(Unique("Category"), Url + "-d");
            Assert.Equal(Analysis2, new AnalysisAndOpinionPaperCategory().SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL(Url + "-b"));
            Assert.Equal(Analysis1, new AnalysisAndOpinionPaperData().SelectanalysisPaperCategoryIDbyCategoryNameURL(Url + "-a"));
            Assert.Equal(Conclusion2, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url + "-d"));
            Assert.Equal(Conclusion1, new ConclusionPaperCategory().SelectConclusionPaperCategoryIDbyCategoryNameURL(Url + "-c"));
        }

        [Fact]
        public void AnalysisAndOpinionPapersAdmin()
        {
            string Category = Unique("Category");
            int CategoryID = AnalysisCategory(Category);
            string Title = Unique("Paper");
            var Paper = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = CategoryID, AnalysisAndOpinionPaperTitle = Title + " A", ActiveStatus = 1, PostedDate = new DateTime(2024, 5, 6) };
            int First = Paper.SaveNewAnalysisAndOpinionPaperData();
            Paper.AnalysisAndOpinionPaperTitle = Title + " B";
            int Second = Paper.SaveNewAnalysisAndOpinionPaperData();

            Paper.AnalysisAndOpinionPaperID = Second;
            Paper.AnalysisAndOpinionPaperTitle = Title + " B2";
            Paper.Descriptions = "text";
            Paper.DisplayOnHome = 1;
            Paper.ActiveStatus = 0;
            Assert.Equal(1, Paper.UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID());
            var Row = Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()).Single();
            Assert.Equal(Title + " B2", Row["AnalysisAndOpinionPaperTitle"]);
            Assert.Equal("text", Row["Descriptions"]);
            Assert.Equal(1, Row["DisplayOnHome"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(new DateTime(2024, 5, 6), Row["PostedDate"]);

            var Grid = new GridView();
            new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperTitle = Title }.SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Column(Rows(Grid), "AnalysisAndOpinionPaperTitle"));
            Assert.Equal(new object[] { Category, Category }, Column(Rows(Grid), "AnalysisAndOpinionPaperCategoryName"));

            Paper.AnalysisAndOpinionPaperTitle = First + "," + Second;
            Assert.Equal(2, Paper.UpdateStatusInBulkByAdmin());
            Assert.Equal(Title + " B2", Rows(Paper.SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard())[0]["AnalysisAndOpinionPaperTitle"]);

            Paper.AnalysisAndOpinionPaperID = First;
            Assert.Equal(0, Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Paper.DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID());
            Assert.Empty(Read(Paper.SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID()));
        }

        [Fact]
        public void AnalysisAndOpinionPapersFromTheFeed()
        {
            string Title = Unique("Feed");
            var Paper = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperContentID = 501, AnalysisAndOpinionPaperTitle = Title + " A", ActiveStatus = 1, DisplayForUserOrPublic = 1, MetaTitle = "m" };
            int First = Paper.SaveNewAnalysisAndOpinionPaperDataByAPI();
            Paper.AnalysisAndOpinionPaperContentID = 502;
            Paper.AnalysisAndOpinionPaperTitle = Title + " B";
            int Second = Paper.SaveNewAnalysisAndOpinionPaperDataByAPI();
            Assert.True(Second > First);
            Paper.AnalysisAndOpinionPaperID = Second;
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
            int Public = Analysis(Economy, Title + " public", Url: Url);
            int Users = Analysis(Trade, Title + " users", ForUsers: 1);
            var Viewer = new AnalysisAndOpinionPaperData { DisplayForUserOrPublic = 1, AnalysisAndOpinionPaperCategoryID = Economy };

            Assert.Equal(new object[] { Title + " public" }, Column(Rows(Viewer.SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing()), "AnalysisAndOpinionPaperTitle"));
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight()).Take(2), "AnalysisAndOpinionPaperID"));
            Viewer.AnalysisAndOpinionPaperTitle = Title;
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.AutoSearchTextResultForData()), "AnalysisAndOpinionPaperID"));
            Assert.Equal(Public, Viewer.SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL(Url));
            Viewer.AnalysisAndOpinionPaperID = Users;
            Assert.Equal(Title + " users", Read(Viewer.SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID()).Single()["AnalysisAndOpinionPaperTitle"]);

            // Sends AnalysisAndOpinionPaperCategoryID as the title text and AnalysisAndOpinionPaperID
            // as the conclusion paper category
            int Conclusions = ConclusionCategory(Unique("Category"));
            Conclusion(Conclusions, "Outlook 4711");
            Conclusion(Conclusions, "Outlook 12");
            var View = new AnalysisAndOpinionPaperData { AnalysisAndOpinionPaperCategoryID = 4711, AnalysisAndOpinionPaperID = Conclusions };
            Assert.Equal(new object[] { "Outlook 4711" }, Column(Read(View.SelectConPaperDataByConPaperID()), "ConclusionPaperTitle"));
        }

        [Fact]
        public void AnalysisAndOpinionPaperUserTypes()
        {
            string Name = Unique("UserType");
            int Reader = new UserType { UserTypeName = Name + " reader", ActiveStatus = 1 }.SaveNewUserType();
            int Member = new UserType { UserTypeName = Name + " member", ActiveStatus = 1 }.SaveNewUserType();
            var Link = new AnalysisAndOpinionPaperUserType { AnalysisAndOpinionPaperID = Analysis(0, Unique("Paper")), UserTypeID = Reader };
            Assert.True(Link.SaveAnalysisAndOpinionPaperUserType() > 0);
            Link.UserTypeID = Member;
            Assert.True(Link.SaveAnalysisAndOpinionPaperUserType() > 0);
            var Links = Read(Link.SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID());
            Assert.Equal(new object[] { Reader, Member }, Column(Links, "UserTypeID"));
            Assert.Equal(new object[] { Name + " reader", Name + " member" }, Column(Links, "UserTypeName"));
            Assert.Equal(2, Link.DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID());
            Assert.Empty(Read(Link.SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID()));
        }

        [Fact]
        public void ConclusionPaperCategoriesAdmin()
        {
            string Name = Unique("Category");
            var Category = new ConclusionPaperCategory { ConclusionPaperCategoryName = Name + " A", DisplayOrder = 1, ActiveStatus = 1, MetaTitle = "m" };
            int First = Category.SaveNewConclusionPaperCategory();
            Category.ConclusionPaperCategoryName = Name + " B";
            int Second = Category.SaveNewConclusionPaperCategory();

            Category.ConclusionPaperCategoryID = Second;
            Category.ConclusionPaperCategoryName = Name + " B2";
            Category.ConclusionPaperCategoryNameURL = "b2";
            Category.ActiveStatus = 0;
            Assert.Equal(1, Category.UpdateConclusionPaperCategoryByID());
            var Row = Read(Category.SelectConclusionPaperCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["ConclusionPaperCategoryName"]);
            Assert.Equal("b2", Row["ConclusionPaperCategoryNameURL"]);
            Assert.Equal("m", Row["MetaTitle"]);

            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            Assert.Equal(1, Category.UpdateConclusionPaperCategoryDisplayOrder());
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());

            var Grid = new GridView();
            new ConclusionPaperCategory { ConclusionPaperCategoryName = Name }.SelectAllConclusionPaperCategory(Grid);
            Assert.Equal(new object[] { Name + " A", Name + " B2" }, Column(Rows(Grid), "ConclusionPaperCategoryName"));
            var All = new DropDownList();
            Category.SelectAllConclusionPaperCategoryForDD(All, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Equal(Second.ToString(), All.Items.FindByText(Name + " B2").Value);
            var Active = new DropDownList();
            new ConclusionPaperCategory { ActiveStatus = 1 }.SelectAllAllActiveConclusionPaperCategoryForDD(Active, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            Category.ConclusionPaperCategoryName = First + "," + Second;
            Assert.Equal(2, Category.UpdateStatusInBulkByAdmin());
            Active = new DropDownList();
            new ConclusionPaperCategory { ActiveStatus = 1 }.SelectAllAllActiveConclusionPaperCategoryForDD(Active, "ConclusionPaperCategoryName", "ConclusionPaperCategoryID");
            Assert.Contains(Name + " B2", Texts(Active));
            Assert.DoesNotContain(Name + " A", Texts(Active));

            Category.ConclusionPaperCategoryID = First;
            Assert.Equal(1, Category.DeletConclusionPaperCategoryByID());
            Assert.Empty(Read(Category.SelectConclusionPaperCategoryByID()));
        }

        [Fact]
        public void ConclusionPapersAdmin()
        {
            string Category = Unique("Category");
            int CategoryID = ConclusionCategory(Category);
            string Title = Unique("Paper");
            var Paper = new ConclusionPaperData { ConclusionPaperCategoryID = CategoryID, ConclusionPaperTitle = Title + " A", ActiveStatus = 1 };
            int First = Paper.SaveNewConclusionPaperData();
            Paper.ConclusionPaperTitle = Title + " B";
            int Second = Paper.SaveNewConclusionPaperData();

            Paper.ConclusionPaperID = Second;
            Paper.ConclusionPaperTitle = Title + " B2";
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
            new ConclusionPaperData { ConclusionPaperTitle = Title }.SelectAllConclusionPaperByConclusionPaperCategoryIDorNot(Grid);
            Assert.Equal(new object[] { Title + " B2", Title + " A" }, Column(Rows(Grid), "ConclusionPaperTitle"));
            Assert.Equal(new object[] { Category, Category }, Column(Rows(Grid), "ConclusionPaperCategoryName"));

            Paper.ConclusionPaperTitle = First + "," + Second;
            Assert.Equal(2, Paper.UpdateStatusInBulkByAdmin());
            Assert.Equal(1, Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single()["ActiveStatus"]);

            Paper.ConclusionPaperID = First;
            Assert.Equal(0, Read(Paper.SelectConclusionPaperDataByConclusionPaperID()).Single()["ActiveStatus"]);
            Assert.Equal(1, Paper.DeleteConclusionPaperByConclusionPaperID());
            Assert.Empty(Read(Paper.SelectConclusionPaperDataByConclusionPaperID()));
        }

        [Fact]
        public void ConclusionPapersFromTheFeed()
        {
            string Title = Unique("Feed");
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
        }

        [Fact]
        public void ConclusionPapersOnTheSite()
        {
            int Economy = ConclusionCategory(Unique("Category"));
            int Trade = ConclusionCategory(Unique("Category"));
            string Title = Unique("Paper");
            string Url = Unique("url");
            int Public = Conclusion(Economy, Title + " public", Url: Url);
            int Users = Conclusion(Trade, Title + " users", ForUsers: 1);
            var Viewer = new ConclusionPaperData { DisplayForUserOrPublic = 1, ConclusionPaperCategoryID = Economy };

            Assert.Equal(new object[] { Public }, Column(Rows(Viewer.SelectAllActiveConclusionPaperDataForFrontEndListing()), "ConclusionPaperID"));
            Assert.Equal(Public, Viewer.SelectConclusionPaperIDbyCategoryIDAndNameURL(Url));
            Viewer.ConclusionPaperTitle = Title;
            Assert.Equal(new object[] { Users, Public }, Column(Rows(Viewer.SelectAllActiveConclusionPaperDataByquery()), "ConclusionPaperID"));
            Assert.Equal(new object[] { Public }, Column(Rows(Viewer.SelectConPaperDataByConPaperID()), "ConclusionPaperID"));
            Viewer.ConclusionPaperID = Users;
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
    }
}
