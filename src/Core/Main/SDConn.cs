/*
 * Holds one database connection's settings as separate fields, namely server, dbname, userid,
 * password and othersettings, with tenantid and digiappid strings and an int iscloud. The password
 * is kept as a plain string property.
 */
#nullable disable
namespace Database.Core.Main
{
    public class SDConn
    {
        public int SDConnId { get; set; }
        public string tenantid { get; set; }
        public string digiappid { get; set; }
        public int iscloud { get; set; }
        public string server { get; set; }
        public string dbname { get; set; }
        public string userid { get; set; }
        public string password { get; set; }
        public string othersettings { get; set; }
    }
}
