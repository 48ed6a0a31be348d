// Uses the library as an admin page would on the countries: saves two, updates one, binds the
// grid and prints its HTML, reads one back through a data reader and fills a drop-down.
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Component;

class Program
{
    static void Main()
    {
        Country Country = new Country { CountryName = "India", CountryAlias = "IN", ActiveStatus = 1 };
        int IndiaID = Country.SaveCountry();
        Country.CountryName = "Nepal";
        Country.CountryAlias = "NP";
        Country.CountryID = Country.SaveCountry();
        Country.CountryName = "Nepal (updated)";
        Console.WriteLine("Saved {0} and {1}; updated rows: {2}", IndiaID, Country.CountryID, Country.UpdateCountry());

        GridView Grid = new GridView();
        Country.SelectAllCountry(Grid);
        StringWriter Html = new StringWriter();
        Grid.RenderControl(new HtmlTextWriter(Html));
        Console.WriteLine(Html);

        Country.CountryID = IndiaID;
        using (var Reader = Country.SelectCountryByCountryID())
        {
            while (Reader.Read())
            {
                Console.WriteLine("Read back: {0} ({1}), active {2}", Reader["CountryName"], Reader["CountryAlias"], Reader["ActiveStatus"]);
            }
        }

        DropDownList Dd = new DropDownList();
        Country.BindDdCountry(Dd, "CountryName", "CountryID");
        foreach (ListItem Item in Dd.Items)
        {
            Console.WriteLine("Drop-down: {0} = {1}", Item.Value, Item.Text);
        }
    }
}
