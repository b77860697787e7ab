using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// A short progress display: once startTimer has been called, the timer fills the bar and
    /// closes the form itself.
    /// </summary>
    public partial class frmStatusBar : Form
    {
        public frmStatusBar()
        {
            InitializeComponent();
        }

        public void setStatus(string status)
        {
            lblStatus.Text = status;
        }

        public void startTimer()
        {
            progressBar1.Value = 0;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (progressBar1.Value + 10 < progressBar1.Maximum)
            {
                progressBar1.Value += 10;
            }
            else if (Visible)
            {
                // The timer may run out before ShowDialog has shown the form: it then waits a tick more.
                timer1.Stop();
                this.Close();
            }
        }
    }
}
