using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>The record view scrolls down to its last section, also after an Account view reordered the sections.</summary>
    [Collection("client")]
    public class ViewScrollTests
    {
        readonly frmCRM crm;
        public ViewScrollTests(ClientFixture client) { client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        void New<T>(string listHandler, Action<T> fill) where T : Form
        {
            Dialogs.On<T>(f => { fill(f); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, listHandler);
            Ui.Click(crm, "btnNew_Click");
        }

        void Open(string listHandler, string name)
        {
            Ui.Text(crm, "txtSearch", name);
            Ui.Click(crm, listHandler);
            Ui.Text(crm, "txtSearch", "");
            DataGridView g = Ui.Get<DataGridView>(crm, "dataGridMain");
            Assert.Equal(1, g.Rows.Count);
            g.Rows[0].Selected = true;
            Ui.Click(crm, "btnView_Click");
            Ui.Pump();
        }

        [Fact]
        public void LastSectionScrollsIntoSightAfterAnAccountView()
        {
            string name = "Scroll" + Guid.NewGuid().ToString("N").Substring(0, 8);
            New<frmAccount>("btnAccounts_Click", f => Ui.Text(f, "txtAccountName", name));
            New<frmContact>("btnContacts_Click", f => { Ui.Text(f, "txtLastName", name); Ui.Text(f, "txtEmail", name + "@x.test"); });
            New<frmCampaign>("btnCampaigns_Click", f => Ui.Text(f, "txtCampaignName", name));
            Open("btnAccounts_Click", name);
            Dialogs.On<frmOpportunity>(f =>
            {
                Ui.Text(f, "txtOpportunityName", name);
                Ui.Get<ComboBox>(f, "cboStage").SelectedItem = "Qualification";
                Ui.Click(f, "btnSave_Click");
                if (f.Visible) f.Close();
            });
            Ui.Call(crm, "linkNewOpportunity_LinkClicked", null, null);

            FlowLayoutPanel view = Ui.Get<FlowLayoutPanel>(crm, "flpViewMain");
            foreach (string[] m in new[] { new[] { "btnContacts_Click", "flpCampaigns" }, new[] { "btnOpportunity_Click", "flpContactRoles" }, new[] { "btnCampaigns_Click", "flpCampaignContacts" } })
            {
                Open("btnAccounts_Click", name);
                Open(m[0], name);
                view.AutoScrollPosition = new Point(0, view.DisplayRectangle.Height);
                Ui.Pump();
                Control last = view.Controls.Cast<Control>().Where(c => c.Visible && c.Name != "flpPlaceHolder").OrderBy(c => c.Bottom).Last();
                Assert.Equal(m[1], last.Name);
                int bottom = view.ClientSize.Height - (view.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0);
                Assert.InRange(last.Bottom, last.Height, bottom);
            }
        }
    }
}
