/*
 * Exercises the place data classes (Country, StateData, CityData, Location and StoreLocatorData)
 * against the database that the Database base class provides, through the same calls the admin and
 * site pages make. Each test makes its own names with Unique so that rows left by other tests
 * can't match its filters, saves through the instance methods, then reads results back through
 * Read, Rows, Texts or the GridView and DropDownList that the list methods fill. The static Save
 * helpers need each parent's ID, so a test saves country, state, city, location and store in that
 * order and passes each returned ID down. Fails checks what a call gives back when fed Refused,
 * here 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

namespace Component.Tests
{
    public class PlacesTests : Database
    {
        [Fact]
        public void CountriesAdmin()
        {
            // Unique gives a name no other test uses, so the Contains and DoesNotContain checks
            // over shared lists can only hit this test's rows.
            string Name = Unique("Country");
            var Country = new Country { CountryName = Name + " A", CountryAlias = "A", ActiveStatus = 1 };
            // SaveCountry returns the new CountryID. Saving the same instance again inserts a
            // second row rather than updating the first, which is why Second comes out larger.
            int First = Country.SaveCountry();
            Country.CountryName = Name + " B";
            int Second = Country.SaveCountry();
            Assert.True(Second > First);

            // UpdateCountry and the by-ID select and delete all key on CountryID, so it must point
            // at the second row before they run. UpdateCountry returns the number of rows it
            // changed, 1 here.
            Country.CountryID = Second;
            Country.ActiveStatus = 0;
            Country.CountryName = Name + " B2";
            Assert.Equal(1, Country.UpdateCountry());
            var Row = Read(Country.SelectCountryByCountryID()).Single();
            Assert.Equal(Name + " B2", Row["CountryName"]);
            // The status set to 0 here is what keeps B2 out of the active-only drop-down further
            // down.
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            Country.SelectAllCountry(Grid);
            var Listed = Rows(Grid);
            // SNO is a running serial number in grid order. With 5 listed rows the column must
            // read 1, 2, 3, 4, 5 whatever the IDs are.
            Assert.Equal(Enumerable.Range(1, Listed.Count), Listed.Select(R => (int)R["SNO"]));
            Assert.Contains(Listed, R => (string)R["CountryName"] == Name + " A");

            var All = new DropDownList();
            // The two strings name the text and value fields. Item values are IDs turned to
            // strings, so the A row's value is First.ToString().
            Country.BindDdCountry(All, "CountryName", "CountryID");
            Assert.Contains(Name + " B2", Texts(All));
            Assert.Equal(First.ToString(), All.Items.FindByText(Name + " A").Value);
            var Active = new DropDownList();
            Country.SelectAllActiveCountryForDD(Active, "CountryName", "CountryID");
            Assert.Contains(Name + " A", Texts(Active));
            // B2 was switched off by the update above and is left out, while A is still active.
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            Assert.Equal(1, Country.DeleteCountryByID());
            // After the delete has removed its one row, the by-ID select comes back empty.
            Assert.Empty(Read(Country.SelectCountryByCountryID()));

            // An update made with Refused as the name returns 0, the same value a missed update
            // gives.
            Fails(0, () => new Country { CountryName = Refused }.UpdateCountry());
        }

        [Fact]
        public void CountriesOnTheSiteAreTheActiveOnes()
        {
            string Name = Unique("Country");
            // The two countries differ only in ActiveStatus, so the front-end list must include
            // the one with status 1 and drop the one with 0.
            new Country { CountryName = Name + " on", ActiveStatus = 1 }.SaveCountry();
            new Country { CountryName = Name + " off", ActiveStatus = 0 }.SaveCountry();
            // This front-end query returns data for Rows to read instead of filling a control.
            var Names = Rows(new Country().SelectAllActiveCountryForFrontEnd()).Select(R => R["CountryName"]).ToList();
            Assert.Contains(Name + " on", Names);
            Assert.DoesNotContain(Name + " off", Names);
        }

        [Fact]
        public void AFailedCallIsPublishedAndGivesZero()
        {
            var Country = new Country { CountryName = Refused, ActiveStatus = 1 };
            // Published gathers the messages published while the using block runs, so the failing
            // save has to happen inside it.
            using (var Log = new Published())
            {
                Assert.Equal(0, Country.SaveCountry());
                // The published text names the failed procedure. For the caller, the only sign of
                // the failure is the return of 0.
                Assert.Contains(Log.Messages, M => M.Contains("Error in procedure SaveCountry()") && M.Contains("0x00"));
            }
        }

        // Places saved as the admin pages save them; each returns its new ID
        static int SaveCountry(string Name)
        {
            return new Country { CountryName = Name, ActiveStatus = 1 }.SaveCountry();
        }

        /// <summary>
        /// Active defaults to 1, so helper-made rows show in the active lists unless a test passes
        /// 0.
        /// </summary>
        static int SaveState(int CountryID, string Name, int Active = 1)
        {
            return new StateData { CountryID = CountryID, StateName = Name, ActiveStatus = Active }.SaveState();
        }

        static int SaveCity(int CountryID, int StateID, string Name, int Active = 1)
        {
            return new CityData { CountryID = CountryID, StateID = StateID, CityName = Name, ActiveStatus = Active }.SaveCity();
        }

        static int SaveLocation(int CountryID, int StateID, int CityID, string Name, string PinCode, int Active = 1)
        {
            return new Location { CountryID = CountryID, StateID = StateID, CityID = CityID, LocationName = Name, LocationPinCode = PinCode, ActiveStatus = Active }.SaveLocation();
        }

        /// <summary>
        /// Store rows take no CountryID. DisplayOrder defaults to 0 unless a test orders stores on
        /// purpose.
        /// </summary>
        static int SaveStore(int StateID, int CityID, string Title, string Type, string Address, int Active = 1, int DisplayOrder = 0)
        {
            return new StoreLocatorData { StateID = StateID, CityID = CityID, StoreLocatorTitle = Title, StorelocatorType = Type, Address = Address, ActiveStatus = Active, DisplayOrder = DisplayOrder }.SaveNewStoreLocator();
        }

        /// <summary>
        /// Reads one string column from the rows last bound to Grid and keeps grid order, so the
        /// order assertions check the query's sort.
        /// </summary>
        static List<string> Column(GridView Grid, string Name)
        {
            return Rows(Grid).Select(R => (string)R[Name]).ToList();
        }

        [Fact]
        public void StatesAdmin()
        {
            string Name = Unique("State"), CountryName = Unique("Country");
            int CountryID = SaveCountry(CountryName);
            // The name starts with Ñ, and the asserts below compare it exactly after the save, the
            // grid and both drop-downs, so it must come back unchanged.
            var State = new StateData { CountryID = CountryID, StateName = "Ñuble " + Name, StateAlias = "a", ActiveStatus = 1, UpdatedBy = "admin" };
            int First = State.SaveState();
            State.StateName = Name + " B";
            int Second = State.SaveState();
            Assert.True(Second > First);

            State.StateID = Second;
            State.StateName = Name + " B2";
            State.ActiveStatus = 0;
            Assert.Equal(1, State.UpdateState());
            var Row = Read(State.SelectStateByStateID()).Single();
            Assert.Equal(Name + " B2", Row["StateName"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(CountryID, Row["CountryID"]);

            var Grid = new GridView();
            // SelectAllState filters by the instance's CountryID and searches by StateName. Name
            // matches both "Ñuble " + Name and Name + " B2", so the search finds the text anywhere
            // in the name, not just at its start.
            new StateData { CountryID = CountryID, StateName = Name }.SelectAllState(Grid);
            // The admin grid puts the newest row first: B2 (Second) comes before the Ñuble row
            // (First).
            Assert.Equal(new[] { Name + " B2", "Ñuble " + Name }, Column(Grid, "StateName"));
            // Each grid row carries the name of its country, looked up from CountryID.
            Assert.Equal(new[] { CountryName, CountryName }, Column(Grid, "CountryName"));

            var All = new DropDownList();
            State.BindDdState(All, "StateName", "StateID");
            // The drop-down lists only this country's two states, and in the opposite order to the
            // grid: First before Second.
            Assert.Equal(new[] { "Ñuble " + Name, Name + " B2" }, Texts(All));
            // Items[0] is the first-saved state, so its value is First as a string.
            Assert.Equal(First.ToString(), All.Items[0].Value);
            var Active = new DropDownList();
            State.SelectAllActiveStateForDD(Active, "StateName", "StateID");
            // Only the state still active after the update, the Ñuble one, is offered.
            Assert.Equal(new[] { "Ñuble " + Name }, Texts(Active));

            Assert.Equal(1, State.DeleteStateByID());
            Assert.Empty(Read(State.SelectStateByStateID()));

            // A save with Refused as the name gives 0 instead of a new ID.
            Fails(0, () => new StateData { StateName = Refused }.SaveState());
        }

        [Fact]
        public void CitiesAdmin()
        {
            string Name = Unique("City"), StateName = Unique("State");
            int CountryID = SaveCountry(Unique("Country"));
            // A city needs both parents, so the country and the state are saved first and their
            // IDs passed down.
            int StateID = SaveState(CountryID, StateName);
            var City = new CityData { CountryID = CountryID, StateID = StateID, CityName = Name + " A", CityAlias = "a", ActiveStatus = 1, UpdatedBy = "admin" };
            int First = City.SaveCity();
            City.CityName = Name + " B";
            int Second = City.SaveCity();
            Assert.True(Second > First);

            City.CityID = Second;
            City.CityName = Name + " B2";
            City.ActiveStatus = 0;
            Assert.Equal(1, City.UpdateCity());
            var Row = Read(City.SelectCityByCityID()).Single();
            Assert.Equal(Name + " B2", Row["CityName"]);
            Assert.Equal(0, Row["ActiveStatus"]);
            Assert.Equal(StateID, Row["StateID"]);

            var Grid = new GridView();
            // The city grid filters by StateID and searches by CityName. Like the state grid, it
            // puts the newest row first.
            new CityData { StateID = StateID, CityName = Name }.SelectAllCity(Grid);
            Assert.Equal(new[] { Name + " B2", Name + " A" }, Column(Grid, "CityName"));
            // Each row carries the state's name, looked up from StateID.
            Assert.Equal(new[] { StateName, StateName }, Column(Grid, "StateName"));

            var All = new DropDownList();
            City.BindDdCity(All, "CityName", "CityID");
            Assert.Equal(new[] { Name + " A", Name + " B2" }, Texts(All));
            Assert.Equal(First.ToString(), All.Items[0].Value);
            var Active = new DropDownList();
            // Only the active city of the instance's state is offered, so the B2 city, switched
            // off above, drops out.
            City.SelectAllActiveCityByStateIDForDD(Active, "CityName", "CityID");
            Assert.Equal(new[] { Name + " A" }, Texts(Active));

            Assert.Equal(1, City.DeleteCityByID());
            Assert.Empty(Read(City.SelectCityByCityID()));

            // Both the save and the update return 0 when given Refused.
            Fails(0, () => new CityData { CityName = Refused }.SaveCity());
            Fails(0, () => new CityData { CityName = Refused }.UpdateCity());
        }

        [Fact]
        public void CitiesForSellersAreTheActiveOnesNamedLikeTheSearch()
        {
            string Name = Unique("Seller City");
            // Country 1 is passed as a fixed parent. The search below works on city names alone.
            int StateID = SaveState(1, Unique("State"));
            SaveCity(1, StateID, Name + " One");
            SaveCity(1, StateID, Name + " Two");
            SaveCity(1, StateID, Name + " Off", 0);
            // The search text is passed in UpdatedBy, and it is upper-cased to show that the match
            // ignores case. The inactive "Off" city is left out, and the two active ones come back
            // in save order.
            var Found = Rows(new CityData { UpdatedBy = Name.ToUpper() }.SelectAllActiveCityBySearchForSeller());
            Assert.Equal(new[] { Name + " One", Name + " Two" }, Found.Select(R => (string)R["CityName"]));
            // A search text that no saved city contains returns no rows at all.
            Assert.Empty(Rows(new CityData { UpdatedBy = Name + " Three" }.SelectAllActiveCityBySearchForSeller()));
        }

        [Fact]
        public void LocationsAdmin()
        {
            string Name = Unique("Location"), StateName = Unique("State"), CityName = Unique("City");
            int CountryID = SaveCountry(Unique("Country"));
            int StateID = SaveState(CountryID, StateName);
            int CityID = SaveCity(CountryID, StateID, CityName);
            // A location also carries a pin code, which the update below changes.
            var Location = new Location { CountryID = CountryID, StateID = StateID, CityID = CityID, LocationName = Name + " A", LocationAlias = "a", LocationPinCode = "400001", ActiveStatus = 1, UpdatedBy = "admin" };
            int First = Location.SaveLocation();
            Location.LocationName = Name + " B";
            int Second = Location.SaveLocation();
            Assert.True(Second > First);

            Location.LocationID = Second;
            Location.LocationName = Name + " B2";
            Location.LocationPinCode = "400002";
            Location.ActiveStatus = 0;
            // Pin code and status change together in one update keyed by LocationID.
            Assert.Equal(1, Location.UpdateLocation());
            var Row = Read(Location.SelectLocationByLocationID()).Single();
            Assert.Equal(Name + " B2", Row["LocationName"]);
            Assert.Equal("400002", Row["LocationPinCode"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            // SelectAllLocation filters by CityID and searches by LocationName, newest first.
            new Location { CityID = CityID, LocationName = Name }.SelectAllLocation(Grid);
            Assert.Equal(new[] { Name + " B2", Name + " A" }, Column(Grid, "LocationName"));
            // Each row carries both the city name and the state name looked up from its parents.
            Assert.Equal(new[] { CityName, CityName }, Column(Grid, "CityName"));
            Assert.Equal(new[] { StateName, StateName }, Column(Grid, "StateName"));

            var All = new DropDownList();
            Location.BindDdLocation(All, "LocationName", "LocationID");
            Assert.Equal(new[] { Name + " A", Name + " B2" }, Texts(All));
            Assert.Equal(First.ToString(), All.Items[0].Value);
            var Active = new DropDownList();
            Location.SelectAllActiveLocationForDD(Active, "LocationName", "LocationID");
            Assert.Equal(new[] { Name + " A" }, Texts(Active));

            // The instance serves on after its export
            var Sheet = Rows(Location.ExportEmailIDsintoExcel()).Where(R => ((string)R["LocationName"]).StartsWith(Name)).ToList();
            // Narrowed to this test's names, the export lists newest first, the same as the grid.
            Assert.Equal(new[] { Name + " B2", Name + " A" }, Sheet.Select(R => (string)R["LocationName"]));
            // Joining city and state with "/" lets one assert check both names on each row.
            Assert.All(Sheet, R => Assert.Equal(CityName + "/" + StateName, R["CityName"] + "/" + R["StateName"]));

            // The delete, run on the same instance after the export, still finds and removes its
            // row.
            Assert.Equal(1, Location.DeleteLocationByLocationID());
            Assert.Empty(Read(Location.SelectLocationByLocationID()));

            // Save and update with Refused as the name both return 0.
            Fails(0, () => new Location { LocationName = Refused }.SaveLocation());
            Fails(0, () => new Location { LocationName = Refused }.UpdateLocation());
        }

        [Fact]
        public void PinCodes()
        {
            // A Unique pin prefix keeps the pin lookups from landing on other tests' locations.
            string Name = Unique("Location"), Pin = Unique("PIN"), CountryName = Unique("Country"), StateName = Unique("State"), CityName = Unique("City");
            int CountryID = SaveCountry(CountryName);
            int StateID = SaveState(CountryID, StateName);
            int CityID = SaveCity(CountryID, StateID, CityName);
            int First = SaveLocation(CountryID, StateID, CityID, Name + " A", Pin + "1");
            int Second = SaveLocation(CountryID, StateID, CityID, Name + " B", Pin + "2");

            // SelectPincodeByLocationID returns the pin as a string rather than a DataSet. The
            // variant with the "1" suffix does the same for the second location.
            Assert.Equal(Pin + "1", new Location { LocationID = First }.SelectPincodeByLocationID());
            Assert.Equal(Pin + "2", new Location { LocationID = Second }.SelectPincodeByLocationID1());
            // Looked up by its full pin, the second location comes back as one row holding the
            // location, city, state and country IDs and names.
            var Found = Read(new Location { LocationPinCode = Pin + "2" }.SelectStateCityLocationByPincodeForShiping()).Single();
            // The expected values and the column names line up one to one, so one Equal compares
            // the whole row.
            Assert.Equal(new object[] { Second, Name + " B", CityID, CityName, StateID, StateName, CountryID, CountryName },
                new[] { "LocationID", "LocationName", "CityID", "CityName", "StateID", "StateName", "CountryID", "CountryName" }.Select(C => Found[C]));
        }

        [Fact]
        public void StoreLocatorAdmin()
        {
            string Title = Unique("Store"), StateName = Unique("State"), CityName = Unique("City"), AreaName = Unique("Location");
            int StateID = SaveState(1, StateName);
            int CityID = SaveCity(1, StateID, CityName);
            int LocationID = SaveLocation(1, StateID, CityID, AreaName, "400001");
            // A store takes every field here. Latitude and longitude are strings and come back as
            // the same text.
            var Store = new StoreLocatorData { StoreLocatorTitle = Title + " A", StorelocatorType = "Outlet", Address = "1 Main Road", latitude = "19.07", longitude = "72.87", StateID = StateID, CityID = CityID, LocationID = LocationID, ActiveStatus = 1, Updatedby = "admin", StorelocatorPhone = "022 1234", StorelocatorEmail = "a@example.com", MapLink = "https://maps.example.com/a", FSSAI = "F1" };
            // SelectMaxDisplayOrder gives the highest DisplayOrder in use. With Max 4, the two
            // saves use 5 and 6, and the max then reads 6.
            int Max = Store.SelectMaxDisplayOrder();
            Store.DisplayOrder = Max + 1;
            int First = Store.SaveNewStoreLocator();
            Store.StoreLocatorTitle = Title + " B";
            Store.DisplayOrder = Max + 2;
            int Second = Store.SaveNewStoreLocator();
            Assert.True(Second > First);
            Assert.Equal(Max + 2, Store.SelectMaxDisplayOrder());

            Store.StoreLocatorID = Second;
            Store.StoreLocatorTitle = Title + " B2";
            Store.latitude = "18.52";
            Store.FSSAI = "F2";
            // The update is keyed by StoreLocatorID. Fields left as they were, such as longitude,
            // email, LocationID and DisplayOrder, read back with their saved values.
            Assert.Equal(1, Store.UpdateStoreLocatorBYStoreLocatorID());
            var Row = Read(Store.SelectStoreLocatorStoreLocatorID()).Single();
            Assert.Equal(new object[] { Title + " B2", "18.52", "72.87", "F2", "a@example.com", LocationID, Max + 2 },
                new[] { "StoreLocatorTitle", "latitude", "longitude", "FSSAI", "StorelocatorEmail", "LocationID", "DisplayOrder" }.Select(C => Row[C]));

            // This call needs only the ID and the new order. It moves First to Max + 3, behind
            // Second.
            Assert.Equal(1, new StoreLocatorData { StoreLocatorID = First, DisplayOrder = Max + 3 }.UpdateStoreLocatorDisplayOrder());
            var Grid = new GridView();
            Store.SelectAllStoreLocator(Grid);
            var Mine = Rows(Grid).Where(R => ((string)R["StoreLocatorTitle"]).StartsWith(Title)).ToList();
            // The grid sorts by DisplayOrder ascending, so B2 at Max + 2 comes before A at Max +
            // 3.
            Assert.Equal(new[] { Title + " B2", Title + " A" }, Mine.Select(R => (string)R["StoreLocatorTitle"]));
            // Each store row carries its state, city and location names, all checked in one joined
            // string.
            Assert.All(Mine, R => Assert.Equal(StateName + "/" + CityName + "/" + AreaName, R["StateName"] + "/" + R["CityName"] + "/" + R["LocationName"]));

            // The delete, named Delet here, returns 1, and the select by the same ID then comes
            // back empty.
            Assert.Equal(1, Store.DeletStoreLocatorByStoreLocatorID());
            Assert.Empty(Read(Store.SelectStoreLocatorStoreLocatorID()));

            // Save and full update both return 0 when the title is Refused.
            Fails(0, () => new StoreLocatorData { StoreLocatorTitle = Refused }.SaveNewStoreLocator());
            Fails(0, () => new StoreLocatorData { StoreLocatorTitle = Refused }.UpdateStoreLocatorBYStoreLocatorID());
        }

        [Fact]
        public void StoreFinder()
        {
            string Title = Unique("Store"), StateName = Unique("State");
            int StateID = SaveState(1, StateName);
            int CityID = SaveCity(1, StateID, Unique("City"));
            int First = SaveStore(StateID, CityID, Title + " A", "Outlet", "Market Road");
            int Second = SaveStore(StateID, CityID, Title + " B", "Outlet", "Hill Road");
            // The lower-case keyword "road" matches both "Market Road" and "Hill Road". The
            // matches come back newest first: Second, then First.
            var Found = Rows(new StoreLocatorData { StateID = StateID, CityID = CityID, StorelocatorType = "Outlet", SearchkeyWord = "road" }.SelectAllStoreLocatorDetails());
            Assert.Equal(new[] { Second, First }, Found.Select(R => (int)R["StoreLocatorID"]));
            // Each row carries the name of its state.
            Assert.All(Found, R => Assert.Equal(StateName, R["StateName"]));
        }

        [Fact]
        public void PlaceListsFilterByParentAndName()
        {
            string Name = Unique("Place");
            int CountryID = SaveCountry(Unique("Country"));
            // Two states share the name stem but hang under different countries.
            int North = SaveState(CountryID, Name + " North");
            SaveState(SaveCountry(Unique("Country")), Name + " South");
            var Grid = new GridView();
            // With CountryID given, the lower-cased search finds only North. With CountryID left
            // at 0, the upper-cased search finds both, South first because it is newer, so the
            // search ignores case and 0 means any country.
            new StateData { CountryID = CountryID, StateName = Name.ToLower() }.SelectAllState(Grid);
            Assert.Equal(new[] { Name + " North" }, Column(Grid, "StateName"));
            // The same Grid is bound again, and Column reads only the rows of the latest call.
            new StateData { StateName = Name.ToUpper() }.SelectAllState(Grid);
            Assert.Equal(new[] { Name + " South", Name + " North" }, Column(Grid, "StateName"));

            int Hill = SaveCity(1, North, Name + " Hill");
            int Lake = SaveCity(1, North, Name + " Lake");
            // "hill" finds only the Hill city. With no name, every city of North comes back,
            // newest first.
            new CityData { StateID = North, CityName = "hill" }.SelectAllCity(Grid);
            Assert.Equal(new[] { Name + " Hill" }, Column(Grid, "CityName"));
            new CityData { StateID = North }.SelectAllCity(Grid);
            Assert.Equal(new[] { Name + " Lake", Name + " Hill" }, Column(Grid, "CityName"));

            SaveLocation(1, North, Hill, Name + " Hill Top", "1");
            SaveLocation(1, North, Lake, Name + " Lake Side", "2");
            var Dd = new DropDownList();
            // The drop-down keeps to the instance's city, so Lake gives only Lake Side.
            new Location { CountryID = 1, StateID = North, CityID = Lake }.BindDdLocation(Dd, "LocationName", "LocationID");
            Assert.Equal(new[] { Name + " Lake Side" }, Texts(Dd));
            // The grid filters by CityID when one is given, and by a case-blind name search when
            // only the state and a name are given.
            new Location { StateID = North, CityID = Hill }.SelectAllLocation(Grid);
            Assert.Equal(new[] { Name + " Hill Top" }, Column(Grid, "LocationName"));
            new Location { StateID = North, LocationName = "SIDE" }.SelectAllLocation(Grid);
            Assert.Equal(new[] { Name + " Lake Side" }, Column(Grid, "LocationName"));
        }

        [Fact]
        public void StoreFinderFiltersActiveStoresByWhatIsGiven()
        {
            string Title = Unique("Store");
            int North = SaveState(1, Unique("State")), South = SaveState(1, Unique("State"));
            int Hill = SaveCity(1, North, Unique("City")), Lake = SaveCity(1, North, Unique("City")), Bay = SaveCity(1, South, Unique("City"));
            int A = SaveStore(North, Hill, Title + " Alpha", "Outlet", "Lake Road");
            int B = SaveStore(North, Lake, Title + " Beta", "Outlet", "Hill Road");
            int C = SaveStore(North, Hill, Title + " Gamma", "Depot", "Lake Road");
            int D = SaveStore(South, Bay, Title + " Delta", "Outlet", "Bay Road");
            // Four active stores spread over two states, three cities and two types, plus one
            // inactive store that no search may return.
            SaveStore(North, Hill, Title + " Off", "Outlet", "Lake Road", 0);
            var Mine = new[] { A, B, C, D };
            // Find keeps only this test's four IDs and sorts them, so each check compares sets
            // regardless of the query's order. A 0 or "" argument means no filter on that field.
            Func<int, int, string, string, int[]> Find = (StateID, CityID, Type, Keyword) =>
                Rows(new StoreLocatorData { StateID = StateID, CityID = CityID, StorelocatorType = Type, SearchkeyWord = Keyword }.SelectAllStoreLocatorDetails())
                .Select(R => (int)R["StoreLocatorID"]).Where(Mine.Contains).OrderBy(ID => ID).ToArray();
            // With nothing given, all four active stores come back and the Off store does not.
            Assert.Equal(new[] { A, B, C, D }, Find(0, 0, "", ""));
            Assert.Equal(new[] { A, B, C }, Find(North, 0, "", ""));
            // State and city together narrow the results to A and C, the two stores in Hill.
            Assert.Equal(new[] { A, C }, Find(North, Hill, "", ""));
            // The type filter drops C, the only Depot.
            Assert.Equal(new[] { A, B, D }, Find(0, 0, "Outlet", ""));
            // The keyword also searches titles and ignores case: "ALPHA" in capitals finds only A.
            Assert.Equal(new[] { A }, Find(0, 0, "", Title.ToUpper() + " ALPHA"));
            // "hill road" matches only B's address, and the North filter still applies.
            Assert.Equal(new[] { B }, Find(North, 0, "", "hill road"));
        }

        [Fact]
        public void StoreLocatorGridFollowsDisplayOrderThenNewest()
        {
            string Title = Unique("Store");
            int Max = new StoreLocatorData().SelectMaxDisplayOrder();
            // A is set to Max + 2. B and C share Max + 1, and C is inactive.
            int A = SaveStore(0, 0, Title + " A", "Outlet", "", 1, Max + 2);
            int B = SaveStore(0, 0, Title + " B", "Outlet", "", 1, Max + 1);
            SaveStore(0, 0, Title + " C", "Outlet", "", 0, Max + 1);
            var Grid = new GridView();
            new StoreLocatorData().SelectAllStoreLocator(Grid);
            // The admin grid includes the inactive C and sorts by DisplayOrder, breaking ties
            // newest first. C and B tie at Max + 1 with C newer, then A follows at Max + 2.
            Assert.Equal(new[] { Title + " C", Title + " B", Title + " A" }, Column(Grid, "StoreLocatorTitle").Where(T => T.StartsWith(Title)));
            Assert.Equal(Max + 2, new StoreLocatorData().SelectMaxDisplayOrder());

            // Moving A to Max puts it ahead of both, and the highest order left is Max + 1.
            Assert.Equal(1, new StoreLocatorData { StoreLocatorID = A, DisplayOrder = Max }.UpdateStoreLocatorDisplayOrder());
            new StoreLocatorData().SelectAllStoreLocator(Grid);
            Assert.Equal(new[] { Title + " A", Title + " C", Title + " B" }, Column(Grid, "StoreLocatorTitle").Where(T => T.StartsWith(Title)));
            Assert.Equal(Max + 1, new StoreLocatorData().SelectMaxDisplayOrder());
        }

        [Fact]
        public void LookUpsThatFindNothing()
        {
            string Pin = Unique("PIN");
            // The location is saved with state and city 0, then deleted at once, so the lookups
            // below hit an ID that no longer exists.
            var Gone = new Location { LocationID = SaveLocation(1, 0, 0, Unique("Location"), Pin + "1") };
            Assert.Equal(1, Gone.DeleteLocationByLocationID());
            // The pin lookup on a deleted ID gives an empty string, not null. The update and a
            // second delete both give 0.
            Assert.Equal("", Gone.SelectPincodeByLocationID());
            Assert.Equal(0, Gone.UpdateLocation());
            Assert.Equal(0, Gone.DeleteLocationByLocationID());

            SaveLocation(1, 0, 0, Unique("Location"), Pin + "2");
            // The shipping lookup needs the exact pin. The bare prefix matches nothing, and Pin +
            // "1" belonged to the deleted location.
            Assert.Empty(Read(new Location { LocationPinCode = Pin }.SelectStateCityLocationByPincodeForShiping()));
            Assert.Empty(Read(new Location { LocationPinCode = Pin + "1" }.SelectStateCityLocationByPincodeForShiping()));

            var Store = new StoreLocatorData { StoreLocatorID = SaveStore(0, 0, Unique("Store"), "Outlet", "") };
            Assert.Equal(1, Store.DeletStoreLocatorByStoreLocatorID());
            // Once the store is gone, both the display-order update and the full update return 0.
            Assert.Equal(0, Store.UpdateStoreLocatorDisplayOrder());
            Assert.Equal(0, Store.UpdateStoreLocatorBYStoreLocatorID());
        }
    }
}
