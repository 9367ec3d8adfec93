// Stand-in for Mono.Data.Sqlite: hands on to Microsoft.Data.Sqlite, taking Mono's "URI=file:<path>" connection string.
namespace Mono.Data.Sqlite
{
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection(string connectionString) : base(Cevir(connectionString)) { }

        /// <summary>"URI=file:/a/b.db" becomes "Data Source=/a/b.db"; no pooling, so the file is free once closed, as with Mono's provider.</summary>
        static string Cevir(string baglanti)
        {
            const string onek = "URI=file:";
            string yol = baglanti.StartsWith(onek) ? baglanti.Substring(onek.Length) : baglanti;
            return new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder { DataSource = yol, Pooling = false }.ToString();
        }
    }
}
