// Stand-in for the Jet OLE DB provider: the members the pages call, handed on to Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection baglanti;

        public OleDbConnection()
        {
        }
        public OleDbConnection(string baglantiCumlesi)
        {
            ConnectionString = baglantiCumlesi;
        }
        // Like Jet, opens no missing file.
        public string ConnectionString
        {
            set { baglanti = new SqliteConnection(value.Substring(value.IndexOf("Data Source=")).Split(';')[0] + ";FailIfMissing=True"); }
        }
        public void Open()
        {
            baglanti.Open();
        }
        public void Close()
        {
            baglanti.Close();
        }
    }

    public class OleDbCommand
    {
        internal SqliteCommand komut = new SqliteCommand();

        public OleDbCommand()
        {
        }
        public OleDbCommand(string metin, OleDbConnection baglanti)
        {
            CommandText = metin;
            Connection = baglanti;
        }
        public OleDbConnection Connection
        {
            set { komut.Connection = value.baglanti; }
        }
        public string CommandText
        {
            // Unlike OleDbCommand, which passes its text to the provider unchanged, this setter
            // rewrites Jet's "DELETE * FROM" to "DELETE FROM" before handing it to SQLite.
            set { komut.CommandText = value.Replace("DELETE * FROM", "DELETE FROM"); }
        }
        public SqliteParameterCollection Parameters
        {
            get { return komut.Parameters; }
        }
        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader { okuyucu = komut.ExecuteReader() };
        }
    }

    public class OleDbDataReader
    {
        internal SqliteDataReader okuyucu;

        public bool Read()
        {
            return okuyucu.Read();
        }
        public void Close()
        {
            okuyucu.Close();
        }
    }

    public class OleDbDataAdapter
    {
        SqliteDataAdapter adaptor;

        public OleDbDataAdapter(OleDbCommand sorgu)
        {
            adaptor = new SqliteDataAdapter(sorgu.komut);
        }
        public int Fill(DataTable tablo)
        {
            return adaptor.Fill(tablo);
        }
    }
}
