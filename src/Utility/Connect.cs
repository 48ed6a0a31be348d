/*
 * Runs the stored procedures of the Component classes. One SqlConnection per instance, opened on
 * demand from the connection string "ConnectionString" of the application's configuration file
 * (web.config for the site); Disconnect closes it, and every Component method calls it in finally.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;


namespace Utility
{
    public class Connect
    {
        static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        SqlConnection ObjCon = new SqlConnection(ConnectionString);

        public Connect()
        {
        }

        // Command on the shared connection, opened when it is closed
        SqlCommand Command(string ProcName, SqlParameter[] Params)
        {
            if (ObjCon.State == ConnectionState.Closed)
            {
                ObjCon.Open();
            }
            return Command(ObjCon, ProcName, Params);
        }

        static SqlCommand Command(SqlConnection Con, string ProcName, SqlParameter[] Params)
        {
            SqlCommand Cmd = new SqlCommand(ProcName, Con);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.AddRange(Params);
            return Cmd;
        }

        public void Disconnect()
        {
            if (ObjCon.State != ConnectionState.Closed)
            {
                ObjCon.Close();
            }
        }

        // The first column of the first row, as int; 0 when the procedure returns none
        public int ExcuteProce(string ProcName, SqlParameter[] Params)
        {
            object Result = Command(ProcName, Params).ExecuteScalar();
            return Result == null || Result == DBNull.Value ? 0 : Convert.ToInt32(Result);
        }

        // On a connection of its own, closed with the reader, so Disconnect leaves it readable
        public SqlDataReader GetDatareaderProc(string ProcName, SqlParameter[] Params)
        {
            SqlConnection Con = new SqlConnection(ConnectionString);
            Con.Open();
            try
            {
                return Command(Con, ProcName, Params).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // No reader took the connection over
                Con.Close();
                throw;
            }
        }

        public DataSet GetDsetProc(string ProcName, SqlParameter[] Params)
        {
            return Fill(Command(ProcName, Params));
        }

        // As GetDsetProc, on a connection of its own that it closes itself
        public DataSet GetDsetProc1(string ProcName, SqlParameter[] Params)
        {
            using (SqlConnection Con = new SqlConnection(ConnectionString))
            {
                return Fill(Command(Con, ProcName, Params));
            }
        }

        public string GetScalarProc(string ProcName, SqlParameter[] Params)
        {
            return Convert.ToString(Command(ProcName, Params).ExecuteScalar());
        }

        // Binds the rows with a first column SNO numbering them from 1
        public void GdBind_SNO(GridView Grid, string ProcName, SqlParameter[] Params)
        {
            DataTable Dt = Table(Command(ProcName, Params));
            DataColumn Sno = Dt.Columns.Add("SNO", typeof(int));
            Sno.SetOrdinal(0);
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                Dt.Rows[i]["SNO"] = i + 1;
            }
            Grid.DataSource = Dt;
            Grid.DataBind();
        }

        public void DdBing(DropDownList Dd, string ProcName, string TextField, string ValueField, SqlParameter[] Params)
        {
            Bind(Dd, Table(Command(ProcName, Params)), TextField, ValueField);
        }

        public void LsBing(ListBox Ls, string ProcName, string TextField, string ValueField, SqlParameter[] Params)
        {
            Bind(Ls, Table(Command(ProcName, Params)), TextField, ValueField);
        }

        static void Bind(ListControl List, DataTable Dt, string TextField, string ValueField)
        {
            List.DataSource = Dt;
            List.DataTextField = TextField;
            List.DataValueField = ValueField;
            List.DataBind();
        }

        static DataSet Fill(SqlCommand Cmd)
        {
            DataSet Ds = new DataSet();
            new SqlDataAdapter(Cmd).Fill(Ds);
            return Ds;
        }

        static DataTable Table(SqlCommand Cmd)
        {
            DataTable Dt = new DataTable();
            new SqlDataAdapter(Cmd).Fill(Dt);
            return Dt;
        }
    }
}
