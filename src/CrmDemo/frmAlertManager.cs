/*
 * Lists every alert, with its owner's full name, in the dgvAlerts grid. The grid is filled when
 * the form loads and again whenever a frmAlert dialog raises SaveClicked. New and Edit both open
 * frmAlert modally, and Edit passes the id from the hidden first column of the selected row.
 * populateAlerts rebuilds the grid from one join of Alert and UserAccount, opening and closing the
 * instance connection on each call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmDemo
{
    public partial class frmAlertManager : Form
    {
        /// <summary>
        /// Replaced on every populateAlerts call and closed in that call's finally block.
        /// </summary>
        SqlConnection conn = null;

        public frmAlertManager()
        {
            InitializeComponent();
        }

        private void btnNewAlert_Click(object sender, EventArgs e)
        {
            frmAlert f = new frmAlert();
            f.setIsNewAlert(true);
            // The handler is subscribed before ShowDialog so it is in place for the whole time the
            // modal dialog is open.
            f.SaveClicked += new frmAlert.SaveClickHandler(AlertSaveClicked);
            f.ShowDialog();
        }

        private void AlertSaveClicked()
        {
            populateAlerts();
        }

        /// <summary>
        /// The inner join leaves out any alert whose AlertOwnerId has no matching UserAccount row.
        /// The owner name is built in SQL by joining first and last name with a space.
        /// </summary>
        private void populateAlerts()
        {
            // Populate Alerts, by default show all.
            string query = "select a.AlertId, ua.FirstName + ' ' + ua.LastName As AlertOwner,a.Name, a.Module, a.AlertTime, a.Active, a.ShowAlertForPastDays   from Alert a inner join UserAccount ua on a.AlertOwnerId = ua.UserId";


            try
            {
                conn = CrmDatabase.GetConnection();
                
                SqlCommand cmd = new SqlCommand(query, conn);
                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                Int64 alertId;
                String alertCreatedFor;
                String alertOwner;
                String moduleName;
                String alertTime;
                String active;
                int showForPastDays;
                //First Clear Table
                int rowCount = dgvAlerts.Rows.Count;
                // The grid is cleared only after the query has run, so a failure in Open or
                // ExecuteReader leaves the previous rows on screen. Removing index 0 rowCount
                // times empties it, and AllowUserToAddRows is off, so there is no placeholder row
                // to count.
                if(rowCount>0)
                for (int i = 0; i <= rowCount - 1;i++ )
                {
                    dgvAlerts.Rows.RemoveAt(0);
                }

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        alertId = DataReaderUtils.GetInt64OrNull(dr, 0);
                        alertOwner = DataReaderUtils.GetStringOrNull(dr, 1);
                        alertCreatedFor = DataReaderUtils.GetStringOrNull(dr, 2);
                        moduleName = DataReaderUtils.GetStringOrNull(dr, 3);
                        alertTime = DataReaderUtils.GetTimeOrNull(dr, 4);
                        active = StringUtils.toYesNo(dr.GetBoolean(5));
                        showForPastDays = DataReaderUtils.GetInt32OrNull(dr, 6);
                        // Values must follow the grid's column order: hidden AlertId, owner, Name,
                        // Module, AlertTime, Active as converted by StringUtils.toYesNo, and past
                        // days.
                        dgvAlerts.Rows.Add(new object[] { alertId, alertOwner, alertCreatedFor, moduleName, alertTime, active, showForPastDays});

                    }
                }
            }
            catch (SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                //close connection
                if (conn != null)
                {
                    conn.Close();
                }
            } 

        }

        private void frmAlertManager_Load(object sender, EventArgs e)
        {
            populateAlerts();            
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Returning early keeps SelectedRows[0] from being read when nothing is selected.
            if (dgvAlerts.SelectedRows.Count == 0)
            {
                return;
            }
            // Cell 0 is the hidden AlertId column. Under FullRowSelect, SelectedRows[0] is a whole
            // selected row, and its id is parsed back from the cell's string form.
            Int64 alertId = Convert.ToInt64(dgvAlerts.SelectedRows[0].Cells[0].Value.ToString());
            frmAlert f = new frmAlert();
            f.setIsNewAlert(false);
            f.setAlertId(alertId);
            f.SaveClicked += new frmAlert.SaveClickHandler(AlertSaveClicked);
            f.ShowDialog();
        }
    }
}
