/*
 * Builds the MySQL databases named by the connection strings "1" and "100" and gives tests helpers
 * to run SQL on them. The first Preparar call drops and recreates both databases from esquema.sql
 * in the output folder; every call then deletes all rows of the listed tables in both. Ejecutar
 * and Valor open a new connection per call and bind values by position. The assembly attribute
 * below turns off parallel tests, so only one test at a time reads and sets the static preparada
 * flag.
 */
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pruebas
{
    /// <summary>
    /// The test databases of the configuration (branch 1 and central 100), made anew from
    /// db/esquema.sql once a run; each test empties the tables it uses.
    /// </summary>
    public static class BaseDatos
    {
        public const string SUCURSAL = "1", CENTRAL = "100";
        /// <summary>
        /// Static, so the rebuild runs once per test process; it is set only after both databases
        /// are built, so a failure leaves it false and the next call tries again.
        /// </summary>
        private static bool preparada;

        public static void Preparar(params string[] tablas)
        {
            if (!preparada)
            {
                string esquema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esquema.sql"));
                foreach (string nombre in new[] { SUCURSAL, CENTRAL })
                {
                    MySqlConnectionStringBuilder cadena = new MySqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings[nombre].ConnectionString);
                    string baseDatos = cadena.Database;
                    // The database name is cleared so the connection opens even when that database
                    // does not exist yet.
                    cadena.Database = "";
                    using (MySqlConnection conexion = new MySqlConnection(cadena.ConnectionString))
                    {
                        conexion.Open();
                        // Identifiers cannot be bound as parameters, so the name goes in
                        // backquotes; utf8mb4 becomes the default for tables the schema creates
                        // without their own character set.
                        new MySqlCommand(string.Format("drop database if exists `{0}`; create database `{0}` character set utf8mb4; use `{0}`;", baseDatos), conexion).ExecuteNonQuery();
                        // Runs the script's statements in the database just selected by "use".
                        new MySqlScript(conexion, esquema).Execute();
                    }
                }
                preparada = true;
            }
            foreach (string tabla in tablas)
            {
                // Table names are joined into the SQL text, so only plain table names may be
                // passed.
                Ejecutar(SUCURSAL, "delete from " + tabla);
                Ejecutar(CENTRAL, "delete from " + tabla);
            }
        }

        public static int Ejecutar(string baseDatos, string sql, params object[] valores)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings[baseDatos].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(sql, conexion);
                for (int i = 0; i < valores.Length; i++)
                {
                    // Values bind by position: in Ejecutar(SUCURSAL, "delete from t where id =
                    // @p0", 5), the value 5 goes to @p0.
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                return comando.ExecuteNonQuery();
            }
        }

        public static object Valor(string baseDatos, string sql, params object[] valores)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings[baseDatos].ConnectionString))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand(sql, conexion);
                for (int i = 0; i < valores.Length; i++)
                {
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                // Gives the first column of the first row, or null when no row comes back.
                return comando.ExecuteScalar();
            }
        }
    }
}
