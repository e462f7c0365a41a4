/*
 * Supplies the OleDb connection string for the show's Access database, plus a small helper for
 * optional record ids. The database file path comes from a JSON config file that is reread on
 * every DBConnectionString call, with a fixed .mdb path used when that file is missing.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using FWUtils;
using Newtonsoft.Json;

namespace ObtaZo.Models
{
        
    public static class MyExtensions
    {
        private static string DatabaseConfigFilePath {
         get
            {
                return @"c:\ProgramData\QuadeVex\FWShowServer\DatabaseConfig.json";
            }
        }

        /// <summary>
        /// Treats both null and 0 as no id; for example 5 gives true, while null or 0 gives false.
        /// </summary>
        public static bool IdExistsInShowDB(this int? i) {
            return (i != null && i != 0);
        }

        public static string DBConnectionString() {
            OleDbConnectionStringBuilder bldr = new OleDbConnectionStringBuilder();
            bldr.Add("Provider", "Microsoft.Jet.Oledb.4.0");
            bldr.Add("Data Source", $"{SrcAccessFileName()}");
            bldr.Add("Jet OLEDB:Database Locking Mode", 1);
            return bldr.ConnectionString;
        }

        /// <summary>
        /// Only FileNotFoundException leads to the fallback path. Otherwise the config's
        /// AccessFileName property is logged, printed and returned as it stands.
        /// </summary>
        private static string SrcAccessFileName() {
            string jsonString;
            dynamic dbConfig;
            try
            {
                jsonString = System.IO.File.ReadAllText(DatabaseConfigFilePath);
            }
            catch (FileNotFoundException e)
            {
                jsonString = "C:\\HrsWin\\show.mdb";
                GlobalLogger.Logger.Debug($"{e.GetType()}: DatabaseConfig file={DatabaseConfigFilePath} not found, using '{jsonString}'");
                return jsonString;
            }
            dbConfig = Newtonsoft.Json.JsonConvert.DeserializeObject(jsonString);
            GlobalLogger.Logger.Trace("SrcAccessFileName={0}", dbConfig.AccessFileName);
            Console.WriteLine($"Source Access DB = '{dbConfig.AccessFileName}'");
            return (string)dbConfig.AccessFileName;
        }
    }
}
