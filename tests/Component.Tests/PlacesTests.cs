using System;
using System.Data.SqlClient;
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
            string Name = Unique("Country");
            var Country = new Country { CountryName = Name + " A", CountryAlias = "A", ActiveStatus = 1 };
            int First = Country.SaveCountry();
            Country.CountryName = Name + " B";
            int Second = Country.SaveCountry();
            Assert.True(Second > First);

            Country.CountryID = Second;
            Country.ActiveStatus = 0;
            Country.CountryName = Name + " B2";
            Assert.Equal(1, Country.UpdateCountry());
            var Row = Read(Country.SelectCountryByCountryID()).Single();
            Assert.Equal(Name + " B2", Row["CountryName"]);
            Assert.Equal(0, Row["ActiveStatus"]);

            var Grid = new GridView();
            Country.SelectAllCountry(Grid);
            var Listed = Rows(Grid);
            Assert.Equal(Enumerable.Range(1, Listed.Count), Listed.Select(R => (int)R["SNO"]));
            Assert.Contains(Listed, R => (string)R["CountryName"] == Name + " A");

            var All = new DropDownList();
            Country.BindDdCountry(All, "CountryName", "CountryID");
            Assert.Contains(Name + " B2", Texts(All));
            Assert.Equal(First.ToString(), All.Items.FindByText(Name + " A").Value);
            var Active = new DropDownList();
            Country.SelectAllActiveCountryForDD(Active, "CountryName", "CountryID");
            Assert.Contains(Name + " A", Texts(Active));
            Assert.DoesNotContain(Name + " B2", Texts(Active));

            Assert.Equal(1, Country.DeleteCountryByID());
            Assert.Empty(Read(Country.SelectCountryByCountryID()));
        }

        [Fact]
        public void CountriesOnTheSiteAreTheActiveOnes()
        {
            string Name = Unique("Country");
            new Country { CountryName = Name + " on", ActiveStatus = 1 }.SaveCountry();
            new Country { CountryName = Name + " off", ActiveStatus = 0 }.SaveCountry();
            var Names = Rows(new Country().SelectAllActiveCountryForFrontEnd()).Select(R => R["CountryName"]).ToList();
            Assert.Contains(Name + " on", Names);
            Assert.DoesNotContain(Name + " off", Names);
        }

        [Fact]
        public void AFailedCallIsPublishedAndItsRepeatReachesTheCaller()
        {
            // PostgreSQL refuses the NUL character in text, so the procedure fails
            var Country = new Country { CountryName = "Bad\0Name", ActiveStatus = 1 };
            using (var Log = new Published())
            {
                var Ex = Assert.Throws<SqlException>(() => Country.SaveCountry());
                Assert.Contains("0x00", Ex.Errors[0].Message);
                Assert.Contains(Log.Messages, M => M.Contains("Error in procedure SaveCountry()"));
            }
        }
    }
}
