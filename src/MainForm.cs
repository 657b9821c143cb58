/*
 * Declares the main window and one static SQL connection, built from the "con" connection string,
 * for program-wide use.
 */
using System.Configuration;
using System.Windows.Forms;
namespace M_P_YEARCONFIG
{
    public class MainForm : Form
    {
        public static System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["con"].ConnectionString);
    }
}
