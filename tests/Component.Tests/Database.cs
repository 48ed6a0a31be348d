// What the tests share: the configuration file, one test at a time against the one database,
// unique names, and reading what a method handed back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Component.Tests
{
    public abstract class Database
    {
        static Database()
        {
            // Under dotnet test on Mono, ConfigurationManager reads the test assembly's App.config
            // only when told where it is.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", typeof(Database).Assembly.Location + ".config");
        }

        // A name no other test uses, so that the rows of a test are told from the others
        protected static string Unique(string Prefix)
        {
            return Prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // The rows a grid was bound to, the SNO column first
        protected static List<DataRow> Rows(GridView Grid)
        {
            Assert.Equal(Grid.Rows.Count, ((DataTable)Grid.DataSource).Rows.Count);
            return ((DataTable)Grid.DataSource).Rows.Cast<DataRow>().ToList();
        }

        // Every row of a reader's first result, read after the method's Disconnect, then closed
        protected static List<Dictionary<string, object>> Read(SqlDataReader Reader)
        {
            var Result = new List<Dictionary<string, object>>();
            using (Reader)
            {
                while (Reader.Read())
                {
                    var Row = new Dictionary<string, object>();
                    for (int i = 0; i < Reader.FieldCount; i++)
                    {
                        Row[Reader.GetName(i)] = Reader.GetValue(i);
                    }
                    Result.Add(Row);
                }
            }
            return Result;
        }

        protected static List<DataRow> Rows(DataSet Ds)
        {
            return Ds.Tables[0].Rows.Cast<DataRow>().ToList();
        }

        // One column of the rows
        protected static List<object> Column(IEnumerable<DataRow> Rows, string Name)
        {
            return Rows.Select(R => R[Name]).ToList();
        }

        protected static List<string> Texts(ListControl List)
        {
            return List.Items.Cast<ListItem>().Select(Item => Item.Text).ToList();
        }

        // Text that PostgreSQL refuses, for it holds a NUL character, so that the procedure fails
        protected const string Refused = "Bad\0Name";

        // The procedure fails: its error is published, and the caller gets the fallback, with the
        // call not repeated
        protected static void Fails<T>(T Fallback, Func<T> Call)
        {
            using (var Log = new Published())
            {
                Assert.Equal(Fallback, Call());
                Assert.Contains(Log.Messages, M => M.Contains("0x00"));
            }
        }
    }

    // Records what is published through Trace, for the tests of the error path
    public sealed class Published : TraceListener, IDisposable
    {
        public readonly List<string> Messages = new List<string>();

        public Published()
        {
            Trace.Listeners.Add(this);
        }

        public override void Write(string Message)
        {
            Messages.Add(Message);
        }

        public override void WriteLine(string Message)
        {
            Messages.Add(Message);
        }

        void IDisposable.Dispose()
        {
            Trace.Listeners.Remove(this);
        }
    }
}
