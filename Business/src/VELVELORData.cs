/*
 * Reads four lookup lists (antivirus, anti-malware, anti-spyware and peer-to-peer software) from a
 * SQL Server Compact database, each as a two-column DataSet. Each method looks up the same
 * "connectionstring" entry in the application configuration and runs a fixed SELECT through a data
 * adapter. It then returns a new DataSet, or null when the query throws. The methods share no
 * state and can be called in any order.
 */
namespace Business
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Configuration;
    #endregion

    public class VELVELORData
    {
        /// <summary>
        /// Returns the Antivirus and Type columns in a DataSet table named "Antivirus". A database
        /// error gives null instead of an exception.
        /// </summary>
        public static DataSet AntivirusList()
        {
            DataSet ds = new DataSet();
            // This lookup sits outside the try, so an exception here reaches the caller instead of
            // becoming null.
            string connectionString = ConfigurationManager.ConnectionStrings["connectionstring"].ConnectionString;
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    string strquery;
                    strquery = "SELECT Antivirus,Type FROM Antivirus";
                    // Fill opens the closed connection, reads every row and closes it again, so no
                    // explicit Open call is needed.
                    using (SqlCeDataAdapter sqlAdpt = new SqlCeDataAdapter(strquery, connection))
                        sqlAdpt.Fill(ds, "Antivirus");
                    if (ds != null)
                    {
                        return ds;
                    }
                }
                catch (Exception)
                {                    
                    // Any failure inside the try, such as a missing database file or table, turns
                    // into null, so callers must check for null before reading Tables.
                    return null;
                }
                finally
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same steps as AntivirusList, but the rows go into a DataSet table named
        /// "Malware", not the database table name AntiMalware.
        /// </summary>
        public static DataSet AntiMalware()
        {
            DataSet ds = new DataSet();
            string connectionString = ConfigurationManager.ConnectionStrings["connectionstring"].ConnectionString;
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    string strquery;
                    strquery = "SELECT Malware,Type FROM AntiMalware";
                    using (SqlCeDataAdapter sqlAdpt = new SqlCeDataAdapter(strquery, connection))
                        sqlAdpt.Fill(ds, "Malware");
                    if (ds != null)
                    {
                        return ds;
                    }
                }
                catch (Exception)
                {
                    return null;
                    
                }
                finally
                {
                 
                }
            }
            return null;
        }


        /// <summary>
        /// Rows from the Antispyware table come back under the DataSet table name "Spyware".
        /// </summary>
        public static DataSet AntiSpyware()
        {
            DataSet ds = new DataSet();
            string connectionString = ConfigurationManager.ConnectionStrings["connectionstring"].ConnectionString;
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    string strquery;
                    strquery = "SELECT Spyware,Type FROM Antispyware";
                    using (SqlCeDataAdapter sqlAdpt = new SqlCeDataAdapter(strquery, connection))
                        sqlAdpt.Fill(ds, "Spyware");
                    if (ds != null)
                    {
                        return ds;
                    }
                }
                catch (Exception)
                {
                    return null;

                }
                finally
                {

                }
            }
            return null;
        }

        
        /// <summary>
        /// Reads the PeerSoftwares table into a DataSet table named "PeerSoftware". A query error
        /// again gives null.
        /// </summary>
        public static DataSet PeerToPeer()
        {
            DataSet ds = new DataSet();
            string connectionString = ConfigurationManager.ConnectionStrings["connectionstring"].ConnectionString;
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    string strquery;
                    strquery = "SELECT PeerSoftware,Type FROM PeerSoftwares";
                    using (SqlCeDataAdapter sqlAdpt = new SqlCeDataAdapter(strquery, connection))
                        sqlAdpt.Fill(ds, "PeerSoftware");
                    if (ds != null)
                    {
                        return ds;
                    }
                }
                catch (Exception)
                {
                    return null;

                }
                finally
                {

                }
            }
            return null;
        }


    }
}
