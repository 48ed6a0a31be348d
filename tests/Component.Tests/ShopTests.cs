/*
 * Exercises the shop data classes (report categories, reports, customers, orders and wish lists)
 * against the database, with each test working on rows it makes under a Unique name. SignUp,
 * SaveReport and SaveOrder build small complete rows and return the new ID, which later calls pass
 * back as the key for updates, selects and deletes. Results are read through Read, Rows and Column
 * and compared in order, so the assertions fix each query's sort as well as its filter. Fails
 * checks what a call gives when fed Refused: 0 for saves and updates, null for DataSet queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

namespace Component.Tests
{
    public class ShopTests : Database
    {
        static int SignUp(string Name, string Password, int ActiveStatus)
        {
            return new CustomerData
            {
                CustomerName = Name, CustomerEmailID = Name + "@mail", CustomerPassword = Password, ActiveStatus = ActiveStatus,
                CustomerMobileNo = "900", CustomerCity = "Pune", CustomerCompany = "Acme", CustomerRegisterBy = "Email"
            }.SaveNewUserSignupData();
        }

        /// <summary>
        /// The price is fixed at 500. Tests vary only the category, title, status and who may see
        /// the report.
        /// </summary>
        static int SaveReport(int CategoryID, string Title, int ActiveStatus, int DisplayForUserOrPublic)
        {
            return new BestSellingReportData
            {
                BestSellingReportCategoryID = CategoryID, BestSellingReportTitle = Title, ActiveStatus = ActiveStatus,
                DisplayForUserOrPublic = DisplayForUserOrPublic, BestSellingReportPrice = 500
            }.SaveNewBestSellingReportData();
        }

        /// <summary>
        /// OrderNo comes from GetLatestOrderNo. The return is the new order row's ID, not the order
        /// number.
        /// </summary>
        static int SaveOrder(int OrderNo, string Name)
        {
            return new CustomerOrder
            {
                OrderNo = OrderNo, CustomerName = Name, CustomerMobileNo = "911", CustomerEmailID = Name + "@mail",
                BestSellingReportTitle = "Report", OrderTotalMRP = 100, OrderTotalGST = 18, OrderTotalPayable = 118, PaymentOption = "Online"
            }.SaveNewOrderOfCustomer();
        }

        [Fact]
        public void ReportCategoriesAdmin()
        {
            string Name = Unique("Category");
            var Category = new BestSellingReportCategory { BestSellingReportCategoryName = Name + " A", ActiveStatus = 1, UpdatedBy = "admin" };
            // Taking the current max plus one puts the new category last. With max 7 it saves at
            // 8, and the max then reads 8.
            Category.DisplayOrder = Category.SelectMaxDisplayOrder() + 1;
            int First = Category.SaveNewBestSellingReportCategory();
            Assert.Equal(Category.DisplayOrder, Category.SelectMaxDisplayOrder());
            Category.BestSellingReportCategoryName = Name + " B";
            // The second category goes one place further, to 9 in that example.
            Category.DisplayOrder++;
            int Second = Category.SaveNewBestSellingReportCategory();
            Assert.True(Second > First);

            Category.BestSellingReportCategoryID = Second;
            Category.BestSellingReportCategoryName = Name + " B2";
            Category.BestSellingReportCategoryNameURL = "b2";
            Category.ActiveStatus = 0;
            // The update is keyed by the second ID. It renames the category, sets its URL field
            // and switches it off, and all three changes read back.
            Assert.Equal(1, Category.UpdateBestSellingReportCategoryByID());
            var Row = Read(Category.SelectBestSellingReportCategoryByID()).Single();
            Assert.Equal(Name + " B2", Row["BestSellingReportCategoryName"]);
            Assert.Equal("b2", Row["BestSellingReportCategoryNameURL"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            // The first moves after the second
            var Moved = new BestSellingReportCategory { BestSellingReportCategoryID = First, DisplayOrder = Category.DisplayOrder + 1 };
            // Only the row with this ID gets a new DisplayOrder, and the return of 1 counts it.
            Assert.Equal(1, Moved.UpdateBestSellingReportCategoryDisplayOrder());
            var Grid = new GridView();
            // The grid searches by name and sorts by DisplayOrder, so B2 at 9 precedes A at 10.
            // SNO counts 1, 2 within the filtered list.
            new BestSellingReportCategory { BestSellingReportCategoryName = Name }.SelectAllBestSellingReportCategory(Grid);
            var Listed = Rows(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Listed, "BestSellingReportCategoryName"));
            Assert.Equal(new object[] { 1, 2 }, Column(Listed, "SNO"));

            var Dd = new DropDownList();
            // The drop-down still offers B2, which was switched off above, so it lists categories
            // whatever their status.
            Category.SelectAllBestSellingReportCategoryForDD(Dd, "BestSellingReportCategoryName", "BestSellingReportCategoryID");
            Assert.Equal(First.ToString(), Dd.Items.FindByText(Name + " A").Value);
            Assert.Contains(Name + " B2", Texts(Dd));

            // Each listed ID flips: the active one goes off, the inactive one on
            var Bulk = new BestSellingReportCategory { BestSellingReportCategoryName = First + "," + Second, UpdatedBy = "boss" };
            // The IDs are passed in the name field as "First,Second". The return counts the rows
            // changed, and each row also gets the UpdatedBy value.
            Assert.Equal(2, Bulk.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(new BestSellingReportCategory { BestSellingReportCategoryID = First }.SelectBestSellingReportCategoryByID()).Single()["ActiveStatus"]);
            Row = Read(Category.SelectBestSellingReportCategoryByID()).Single();
            Assert.Equal(1, Row["ActiveStatus"]);
            Assert.Equal("boss", Row["UpdatedBy"]);

            // The delete keyed by the second ID returns 1, and the category then reads back empty.
            Assert.Equal(1, Category.DeletBestSellingReportCategoryByID());
            Assert.Empty(Read(Category.SelectBestSellingReportCategoryByID()));
        }

        [Fact]
        public void ReportsAdmin()
        {
            string Name = Unique("Report");
            int CategoryID = new BestSellingReportCategory { BestSellingReportCategoryName = Name + " Category", ActiveStatus = 1 }.SaveNewBestSellingReportCategory();
            // Both reports are public (0). A is active and B is not.
            int First = SaveReport(CategoryID, Name + " A", 1, 0);
            int Second = SaveReport(CategoryID, Name + " B", 0, 0);
            Assert.True(Second > First);

            var Report = new BestSellingReportData
            {
                BestSellingReportID = Second, BestSellingReportCategoryID = CategoryID, BestSellingReportTitle = Name + " B2",
                BestSellingReportPrice = 700, BestSellingReportPriceForMember = 600, BestSellingReportBrochure = "b.pdf",
                PostedDate = new DateTime(2024, 5, 6, 7, 8, 9), ActiveStatus = 1, DisplayForUserOrPublic = 1, UpdatedBy = "admin"
            };
            // The update is keyed by BestSellingReportID and sets every field, including
            // PostedDate, which reads back exact to the second.
            Assert.Equal(1, Report.UpdateBestSellingReportDataByBestSellingReportID());
            var Row = Read(Report.SelectBestSellingReportDataByBestSellingReportID()).Single();
            Assert.Equal(Name + " B2", Row["BestSellingReportTitle"]);
            Assert.Equal(700, Row["BestSellingReportPrice"]);
            Assert.Equal(600, Row["BestSellingReportPriceForMember"]);
            Assert.Equal("b.pdf", Row["BestSellingReportBrochure"]);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), Row["PostedDate"]);
            Assert.Equal(1, Row["DisplayForUserOrPublic"]);

            // Newest first, with the category's name
            var Grid = new GridView();
            // No category ID is given, so the grid searches by title across all categories and
            // joins each row's category name.
            new BestSellingReportData { BestSellingReportTitle = Name }.SelectAllBestSellingReportByBestSellingReportCategoryIDorNot(Grid);
            var Listed = Rows(Grid);
            Assert.Equal(new object[] { Name + " B2", Name + " A" }, Column(Listed, "BestSellingReportTitle"));
            Assert.All(Listed, R => Assert.Equal(Name + " Category", R["BestSellingReportCategoryName"]));

            // The bulk switch returns 2 for the two listed IDs. B2, made active by the update, now
            // reads 0.
            Assert.Equal(2, new BestSellingReportData { BestSellingReportTitle = First + "," + Second }.UpdateStatusInBulkByAdmin());
            Assert.Equal(0, Read(Report.SelectBestSellingReportDataByBestSellingReportID()).Single()["ActiveStatus"]);

            Assert.Equal(1, Report.DeleteBestSellingReportByBestSellingReportID());
            Assert.Empty(Read(Report.SelectBestSellingReportDataByBestSellingReportID()));

            // Save, update and the bulk switch all give 0 when fed Refused.
            Fails(0, () => new BestSellingReportData { BestSellingReportTitle = Refused }.SaveNewBestSellingReportData());
            Fails(0, () => new BestSellingReportData { BestSellingReportTitle = Refused }.UpdateBestSellingReportDataByBestSellingReportID());
            Fails(0, () => new BestSellingReportData { BestSellingReportTitle = Refused }.UpdateStatusInBulkByAdmin());
        }

        [Fact]
        public void ReportsOnTheSiteAreTheActiveOnesTheViewerMaySee()
        {
            string Name = Unique("Report");
            int CategoryID = new BestSellingReportCategory { BestSellingReportCategoryName = Name + " Category", ActiveStatus = 1 }.SaveNewBestSellingReportCategory();
            // Three reports: public and active, members-only and active, and public but inactive.
            SaveReport(CategoryID, Name + " public", 1, 0);
            SaveReport(CategoryID, Name + " members", 1, 1);
            SaveReport(CategoryID, Name + " off", 0, 0);

            // A public viewer (0) sees only the active public report, never the inactive one and
            // never the members-only one.
            var Public = Rows(new BestSellingReportData { DisplayForUserOrPublic = 0 }.SelectAllActiveBestSellingReportData())
                .Where(R => ((string)R["BestSellingReportTitle"]).StartsWith(Name)).ToList();
            Assert.Equal(new object[] { Name + " public" }, Column(Public, "BestSellingReportTitle"));
            Assert.Equal(Name + " Category", Public[0]["BestSellingReportCategoryName"]);

            // A member viewer (1) sees both active reports, newest first.
            var Members = Rows(new BestSellingReportData { DisplayForUserOrPublic = 1 }.SelectAllActiveBestSellingReportData())
                .Where(R => ((string)R["BestSellingReportTitle"]).StartsWith(Name));
            Assert.Equal(new object[] { Name + " members", Name + " public" }, Column(Members, "BestSellingReportTitle"));
        }

        [Fact]
        public void CustomerSignUp()
        {
            string Name = Unique("Signup");
            int First = SignUp(Name + " A", "pa", 1);
            var Customer = new CustomerData
            {
                CustomerName = Name + " B", CustomerEmailID = "b@mail", CustomerPassword = "pb", CustomerMobileNo = "901",
                CustomerDesignation = "CEO", CustomerCompany = "Acme", CustomerCity = "Delhi", CustomerModeOfCommunication = "Phone",
                CustomerRegisterBy = "Email", ActiveStatus = 1, RegistrationDate = new DateTime(2024, 1, 2, 3, 4, 5)
            };
            // The sign-up stores every profile field, including RegistrationDate to the second, as
            // the loop below checks.
            int Second = Customer.SaveNewUserSignupData();
            Assert.True(Second > First);

            var Row = Read(new CustomerData { CustomerID = Second }.SelectCustomerByCustomerID()).Single();
            foreach (var Pair in new Dictionary<string, object> {
                { "CustomerName", Name + " B" }, { "CustomerEmailID", "b@mail" }, { "CustomerPassword", "pb" }, { "CustomerMobileNo", "901" },
                { "CustomerDesignation", "CEO" }, { "CustomerCompany", "Acme" }, { "CustomerCity", "Delhi" },
                { "CustomerModeOfCommunication", "Phone" }, { "CustomerRegisterBy", "Email" }, { "ActiveStatus", 1 },
                { "RegistrationDate", new DateTime(2024, 1, 2, 3, 4, 5) } })
            {
                // Each stored field is compared one by one against the value given at sign-up.
                Assert.Equal(Pair.Value, Row[Pair.Key]);
            }

            // A sign-up with Refused as the name gives 0.
            Fails(0, () => new CustomerData { CustomerName = Refused }.SaveNewUserSignupData());
        }

        [Fact]
        public void CustomerSignIn()
        {
            string Name = Unique("Signin");
            int First = SignUp(Name + " A", "pa", 1);
            int Second = SignUp(Name + " B", "pb", 1);
            // Email plus password returns exactly the matching customer's row, with their ID and
            // name.
            var Row = Read(new CustomerData { CustomerEmailID = Name + " A@mail", CustomerPassword = "pa" }.SelectCustomerDataByCustomerEmailIDAndCustomerPassword()).Single();
            Assert.Equal(First, Row["CustomerID"]);
            Assert.Equal(Name + " A", Row["CustomerName"]);
            Row = Read(new CustomerData { CustomerEmailID = Name + " B@mail", CustomerPassword = "pb" }.SelectCustomerDataByCustomerEmailIDAndCustomerPassword()).Single();
            Assert.Equal(Second, Row["CustomerID"]);
        }

        [Fact]
        public void SignInNeedsTheRightPasswordAndAnActiveCustomer()
        {
            string Name = Unique("Signin");
            SignUp(Name + " A", "pa", 1);
            SignUp(Name + " off", "po", 0);
            // Four attempts: the wrong password, the right password in other case, an email no one
            // used, and an inactive customer. Each must find nothing, so the password check is
            // case-sensitive and status counts.
            foreach (var Attempt in new[] { new[] { " A", "pb" }, new[] { " A", "PA" }, new[] { " B", "pa" }, new[] { " off", "po" } })
            {
                var Customer = new CustomerData { CustomerEmailID = Name + Attempt[0] + "@mail", CustomerPassword = Attempt[1] };
                Assert.Empty(Read(Customer.SelectCustomerDataByCustomerEmailIDAndCustomerPassword()));
            }
        }

        [Fact]
        public void ForgottenPassword()
        {
            string Name = Unique("Forgot");
            SignUp(Name + " A", "pa", 1);
            SignUp(Name + " B", "pb", 1);
            // The lookup by email returns the customer's name and stored password. An email nobody
            // signed up with returns no row.
            var Row = Read(new CustomerData { CustomerEmailID = Name + " B@mail" }.SelectCustomerPasswordBCustomerEmailIDForForgetPasword()).Single();
            Assert.Equal(Name + " B", Row["CustomerName"]);
            Assert.Equal("pb", Row["CustomerPassword"]);
            Assert.Empty(Read(new CustomerData { CustomerEmailID = Name + " C@mail" }.SelectCustomerPasswordBCustomerEmailIDForForgetPasword()));
        }

        [Fact]
        public void CustomersOwnProfile()
        {
            string Name = Unique("Profile");
            // A second customer is saved first so the check at the end can show the update touched
            // only one row.
            int Other = SignUp(Name + " other", "po", 1);
            int ID = SignUp(Name, "pw", 1);
            var Customer = new CustomerData
            {
                CustomerID = ID, CustomerName = Name + " new", CustomerEmailID = "new@mail", CustomerCompany = "Beta", CustomerCity = "Goa",
                CustomerDesignation = "CTO", CustomerModeOfCommunication = "Mail", CustomerMobileNo = "955", UpdatedBy = "self"
            };
            // The front-end update and the profile-image update each return 1 and key on
            // CustomerID.
            Assert.Equal(1, Customer.UpdateCustomerDataByCustomerIDfromfrontend());
            Customer.CustomerDP = "me.png";
            Assert.Equal(1, Customer.UpdateCustomerProfileImageByCustomerID());

            var Row = Read(Customer.SelectCustomerDataByCustomerIDForFront()).Single();
            Assert.Equal(Name + " new", Row["CustomerName"]);
            Assert.Equal("new@mail", Row["CustomerEmailID"]);
            Assert.Equal("Goa", Row["CustomerCity"]);
            Assert.Equal("955", Row["CustomerMobileNo"]);
            Assert.Equal("me.png", Row["CustomerDP"]);
            // The site's own update leaves the password and the status alone, and the other customer
            Assert.Equal("pw", Row["CustomerPassword"]);
            Assert.Equal(1, Row["ActiveStatus"]);
            // The other customer's name is still the one it signed up with.
            Assert.Equal(Name + " other", Read(new CustomerData { CustomerID = Other }.SelectCustomerDataByCustomerIDForFront()).Single()["CustomerName"]);
        }

        [Fact]
        public void CustomersAdmin()
        {
            string Name = Unique("Customer");
            int First = SignUp(Name + " A", "pa", 1);
            int Second = SignUp(Name + " B", "pb", 1);

            var Grid = new GridView();
            new CustomerData().SelectAllCustomerData(Grid);
            Assert.Contains(Rows(Grid), R => (string)R["CustomerName"] == Name + " A");
            var Top = new GridView();
            // The top five come newest first, so Second heads the list ahead of First.
            new CustomerData().SelectTop5SelectAllCustomerData(Top);
            Assert.Equal(new object[] { Second, First }, Column(Rows(Top).Take(2), "CustomerID"));

            // The paged search ignores case. Page 0 returns this test's two customers, newest
            // first.
            var Found = Rows(new CustomerData { CustomerName = Name.ToUpper(), PageIndex = 0 }.SelectAllDataCustomerDataBYAjax());
            Assert.Equal(new object[] { Second, First }, Column(Found, "CustomerID"));

            // WhereIDData lists the IDs separated by commas, and WhereActiveStatus sets the same
            // status on all of them. The return counts the rows changed.
            Assert.Equal(2, new CustomerData { WhereIDData = First + "," + Second, WhereActiveStatus = "0" }.UpdateDataStatusByAjaxType());
            Assert.Equal(new object[] { 0, 0 }, Column(Rows(new CustomerData { CustomerName = Name }.SelectAllDataCustomerDataBYAjax()), "ActiveStatus"));

            var Dd = new DropDownList();
            new CustomerData().BindDdCustomerData(Dd, "CustomerName", "CustomerID");
            // The drop-down value is the CustomerID as a string.
            Assert.Equal(Second.ToString(), Dd.Items.FindByText(Name + " B").Value);

            var Customer = new CustomerData
            {
                CustomerID = First, CustomerName = Name + " A2", CustomerEmailID = "a2@mail", CustomerPassword = "new", ActiveStatus = 1,
                CustomerCompany = "Gamma", CustomerCity = "Agra", CustomerMobileNo = "977", UpdatedBy = "admin"
            };
            // Unlike the front-end update, the admin update also sets password and status, and
            // stamps UpdatedBy.
            Assert.Equal(1, Customer.UpdateCustomerDataByCustomerIDAdmin());
            var Row = Read(Customer.SelectCustomerByCustomerID()).Single();
            Assert.Equal(Name + " A2", Row["CustomerName"]);
            Assert.Equal("new", Row["CustomerPassword"]);
            Assert.Equal(1, Row["ActiveStatus"]);
            Assert.Equal("admin", Row["UpdatedBy"]);

            var Export = Rows(new CustomerData().SelectAllExportCustomerData());
            // The export carries the email changed just above.
            Assert.Contains(Export, R => (string)R["CustomerEmailID"] == "a2@mail");

            Customer.FeedBack = "left";
            // FeedBack is set on the instance before the delete by ID, which removes the one row.
            Assert.Equal(1, Customer.DeleteCustomerByCustomerID());
            Assert.Empty(Read(Customer.SelectCustomerByCustomerID()));
            int Third = SignUp(Name + " C", "pc", 1);
            // The bulk delete takes a comma-separated ID list and returns 2. After it, no row of
            // this test is left for the search to find.
            Assert.Equal(2, new CustomerData { WhereIDData = Second + "," + Third }.DeleteDataByAjaxType());
            Assert.Empty(Rows(new CustomerData { CustomerName = Name }.SelectAllDataCustomerDataBYAjax()));

            // A failed search gives a null DataSet instead of an empty one.
            Fails<DataSet>(null, () => new CustomerData { CustomerName = Refused }.SelectAllDataCustomerDataBYAjax());
            Fails(0, () => new CustomerData { WhereIDData = Refused }.UpdateDataStatusByAjaxType());
            Fails(0, () => new CustomerData { CustomerName = Refused }.UpdateCustomerDataByCustomerIDAdmin());
        }

        [Fact]
        public void CustomerSearchComesInPagesOfTenAndTheTopFiveAreTheNewest()
        {
            string Name = Unique("Paged");
            // Twelve active customers share the Name stem. Last has a different name and is
            // inactive, so no page of the search can hold it.
            var IDs = Enumerable.Range(1, 12).Select(i => SignUp(Name + " " + i, "p", 1)).ToList();
            int Last = SignUp(Unique("Paged"), "p", 0);
            Func<int, List<object>> Page = i => Column(Rows(new CustomerData { CustomerName = Name, PageIndex = i }.SelectAllDataCustomerDataBYAjax()), "CustomerID");
            // Reversing puts the IDs newest first, the order both lists below use.
            IDs.Reverse();
            var Top = new GridView();
            new CustomerData().SelectTop5SelectAllCustomerData(Top);
            // The top five include the inactive Last as newest, followed by the four newest of the
            // twelve, so this list doesn't filter by status.
            Assert.Equal(new object[] { Last }.Concat(IDs.Take(4).Cast<object>()), Column(Rows(Top), "CustomerID"));
            // Pages hold ten rows: page 0 has the ten newest, page 1 the last two, and page 2 is
            // empty.
            Assert.Equal(IDs.Take(10).Cast<object>(), Page(0));
            Assert.Equal(IDs.Skip(10).Cast<object>(), Page(1));
            Assert.Empty(Page(2));
        }

        [Fact]
        public void OrderingAReport()
        {
            string Name = Unique("Buyer");
            var Order = new CustomerOrder();
            // Each call hands out a new, larger number even though no order has been saved with
            // the first one.
            int First = Order.GetLatestOrderNo();
            int Second = new CustomerOrder().GetLatestOrderNo();
            Assert.True(Second > First);

            int FirstID = SaveOrder(First, Name + " A");
            Order = new CustomerOrder
            {
                OrderNo = Second, OrderDate = new DateTime(2024, 3, 4, 5, 6, 7), CustomerID = 42, CustomerName = Name + " B",
                CustomerMobileNo = "922", CustomerEmailID = "b@mail", CustomerCompanyName = "Acme", CustomerAddress = "1 Road",
                CustomerState = "Goa", CustomerGSTNo = "GST1", BestSellingReportID = 7, BestSellingReportTitle = "Steel",
                BestSellingReportCategoryName = "Metals", OrderTotalMRP = 1000, OrderTotalGST = 180, OrderTotalPayable = 1180, PaymentOption = "Online"
            };
            // A full order saves after the minimal one, and its row ID comes out larger.
            Assert.True(Order.SaveNewOrderOfCustomer() > FirstID);

            Order.TransactionID = "T-9";
            Order.TransactionStatus = "Success";
            Order.InvoiceNo = "INV-9";
            Order.UpdatedBy = "gateway";
            // The payment update finds the order by OrderNo, the only key set here, and returns 1.
            Assert.Equal(1, Order.UpdateCustomerOnlinePaymentStatus());

            var Row = Read(Order.SelectOrderDetailsByOrderNo()).Single();
            foreach (var Pair in new Dictionary<string, object> {
                { "OrderDate", new DateTime(2024, 3, 4, 5, 6, 7) }, { "CustomerID", 42 }, { "CustomerCompanyName", "Acme" },
                { "CustomerAddress", "1 Road" }, { "CustomerState", "Goa" }, { "CustomerGSTNo", "GST1" }, { "BestSellingReportID", 7 },
                { "BestSellingReportTitle", "Steel" }, { "BestSellingReportCategoryName", "Metals" }, { "OrderTotalMRP", 1000 },
                { "OrderTotalGST", 180 }, { "OrderTotalPayable", 1180 }, { "PaymentOption", "Online" }, { "TransactionID", "T-9" },
                { "TransactionStatus", "Success" }, { "InvoiceNo", "INV-9" }, { "UpdatedBy", "gateway" } })
            {
                Assert.Equal(Pair.Value, Row[Pair.Key]);
            }
            // An order whose payment was never updated reads "" for its status, not null.
            Assert.Equal("", Read(new CustomerOrder { OrderNo = First }.SelectOrderDetailsByOrderNo()).Single()["TransactionStatus"]);

            // The billing-contact lookup by OrderNo returns the customer's name, mobile and email.
            // An order number of -1 finds no row.
            Row = Read(Order.SelectCustomerAndBillingMobileNoOrEmailByOrderNo()).Single();
            Assert.Equal(Name + " B", Row["CustomerName"]);
            Assert.Equal("922", Row["CustomerMobileNo"]);
            Assert.Equal("b@mail", Row["CustomerEmailID"]);
            Assert.Empty(Read(new CustomerOrder { OrderNo = -1 }.SelectCustomerAndBillingMobileNoOrEmailByOrderNo()));

            Fails(0, () => new CustomerOrder { CustomerName = Refused }.SaveNewOrderOfCustomer());
        }

        [Fact]
        public void OrdersAdminFilterByOrderNoAndStatusNewestFirst()
        {
            string Name = Unique("Buyer");
            int First = new CustomerOrder().GetLatestOrderNo();
            int Second = new CustomerOrder().GetLatestOrderNo();
            SaveOrder(First, Name + " A");
            SaveOrder(Second, Name + " B");
            string Status = Unique("Paid");
            // Only the second order gets the unique status, so a status filter can tell the two
            // apart.
            new CustomerOrder { OrderNo = Second, TransactionStatus = Status }.UpdateCustomerOnlinePaymentStatus();

            // Mine returns the order numbers of this test's orders in the query's order.
            Func<CustomerOrder, List<object>> Mine = O => Column(Rows(O.SelectAllOrderNoData()).Where(R => ((string)R["CustomerName"]).StartsWith(Name)), "OrderNo");
            // With no filter both orders come back, newest first. Order number and status each
            // narrow the list to one order, and together they match nothing because they are
            // applied together.
            Assert.Equal(new object[] { Second, First }, Mine(new CustomerOrder()));
            Assert.Equal(new object[] { First }, Mine(new CustomerOrder { OrderNo = First }));
            Assert.Equal(new object[] { Second }, Mine(new CustomerOrder { TransactionStatus = Status }));
            Assert.Empty(Mine(new CustomerOrder { OrderNo = First, TransactionStatus = Status }));

            Func<CustomerOrder, List<object>> Exported = O => Column(Rows(O.ExportEmailIDsintoExcel()).Where(R => ((string)R["CustomerName"]).StartsWith(Name)), "CustomerEmailID");
            // The instance serves on after its export, and a failed export gives no DataSet
            var Admin = new CustomerOrder();
            // The export comes back newest first, like the list.
            Assert.Equal(new object[] { Name + " B@mail", Name + " A@mail" }, Exported(Admin));
            Assert.Equal(new object[] { Second, First }, Mine(Admin));
            // The method group is handed over directly. A failing export gives null.
            Fails<DataSet>(null, new CustomerOrder { TransactionStatus = Refused }.ExportEmailIDsintoExcel);
            // The export also filters by payment status.
            Assert.Equal(new object[] { Name + " B@mail" }, Exported(new CustomerOrder { TransactionStatus = Status }));
        }

        [Fact]
        public void WishListOnTheSite()
        {
            int Customer = SignUp(Unique("Wisher"), "p", 1);
            int Other = SignUp(Unique("Wisher"), "p", 1);
            var Entry = new CustomerWishlist { CustomerID = Customer, WishListType = "Report", WishListID = 5 };
            // Each save returns a new entry ID. The third shares WishListID 5 with the first but
            // has another type.
            int First = Entry.SaveNewProductOfWishlistCustomerIDWise();
            int Second = new CustomerWishlist { CustomerID = Customer, WishListType = "Report", WishListID = 6 }.SaveNewProductOfWishlistCustomerIDWise();
            int Third = new CustomerWishlist { CustomerID = Customer, WishListType = "Podcast", WishListID = 5 }.SaveNewProductOfWishlistCustomerIDWise();
            Assert.True(Second > First && Third > Second);

            // The lookup matches customer, type and WishListID, so it finds only First and not the
            // Podcast entry with the same ID.
            var Row = Rows(Entry.SelectCustomerWishlistByCustomerIDAndWishListID()).Single();
            Assert.Equal(First, Row["CustomerWishListID"]);
            // A customer's entries come newest first.
            Assert.Equal(new object[] { Third, Second, First }, Column(Rows(Entry.SelectAllWishlistDataByCustomerID()), "CustomerWishListID"));

            // This delete removes only the Report entry 5. Third, a Podcast with the same
            // WishListID, survives, as the final list shows.
            Assert.Equal(1, Entry.DeleteCustomerWishlistByWishListIDAndCustomerID());
            Assert.Empty(Rows(Entry.SelectCustomerWishlistByCustomerIDAndWishListID()));
            // Another customer can't remove this customer's entry
            Assert.Equal(0, new CustomerWishlist { CustomerWishListID = Second, CustomerID = Other }.DeleteCustomerWishlistByCustomerWishListIDForFrontEnd());
            // The owner's own request removes the entry and returns 1.
            Assert.Equal(1, new CustomerWishlist { CustomerWishListID = Second, CustomerID = Customer }.DeleteCustomerWishlistByCustomerWishListIDForFrontEnd());
            Assert.Equal(new object[] { Third }, Column(Rows(Entry.SelectAllWishlistDataByCustomerID()), "CustomerWishListID"));
        }

        [Fact]
        public void WishListKeepsAnEntryOnceAndFindsOnlyWhatWasSaved()
        {
            int Customer = SignUp(Unique("Wisher"), "p", 1);
            var Entry = new CustomerWishlist { CustomerID = Customer, WishListType = "Report", WishListID = 8 };
            int ID = Entry.SaveNewProductOfWishlistCustomerIDWise();
            // Saving the same customer, type and ID again returns the existing entry's ID and adds
            // no second row.
            Assert.Equal(ID, new CustomerWishlist { CustomerID = Customer, WishListType = "Report", WishListID = 8 }.SaveNewProductOfWishlistCustomerIDWise());
            Assert.Single(Rows(Entry.SelectAllWishlistDataByCustomerID()));
            // A lookup finds nothing unless the type and the WishListID both match.
            Assert.Empty(Rows(new CustomerWishlist { CustomerID = Customer, WishListType = "Video", WishListID = 8 }.SelectCustomerWishlistByCustomerIDAndWishListID()));
            Assert.Empty(Rows(new CustomerWishlist { CustomerID = Customer, WishListType = "Report", WishListID = 9 }.SelectCustomerWishlistByCustomerIDAndWishListID()));
        }

        [Fact]
        public void WishListsAdmin()
        {
            string Name = Unique("Wisher");
            int First = SignUp(Name + " A", "p", 1);
            int Second = SignUp(Name + " B", "p", 1);
            int FirstEntry = new CustomerWishlist { CustomerID = First, WishListType = "Report", WishListID = 1 }.SaveNewProductOfWishlistCustomerIDWise();
            int SecondEntry = new CustomerWishlist { CustomerID = Second, WishListType = "Report", WishListID = 1 }.SaveNewProductOfWishlistCustomerIDWise();

            var All = Rows(new CustomerWishlist().SelectAllWishlistData());
            // The full list is newest first across customers, and each row carries the customer's
            // name.
            Assert.Equal(new object[] { SecondEntry, FirstEntry }, Column(All.Take(2), "CustomerWishListID"));
            Assert.Equal(new object[] { Name + " B", Name + " A" }, Column(All.Take(2), "CustomerName"));

            var One = Rows(new CustomerWishlist { CustomerID = First }.SelectAllWishlistDataCust());
            // The per-customer list holds only that customer's entry, with their name.
            Assert.Equal(new object[] { FirstEntry }, Column(One, "CustomerWishListID"));
            Assert.Equal(Name + " A", One[0]["CustomerName"]);
        }
    }
}
