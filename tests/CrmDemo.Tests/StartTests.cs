/*
 * Checks what starting the program through the shared client fixture leaves behind: a signed-in
 * user, the creation and trial messages, the saved database setting, and exactly one primary admin
 * row for the fixture's username.
 */
using Xunit;

namespace CrmDemo.Tests
{
    [Collection("client")]
    public class StartTests
    {
        readonly ClientFixture client;
        public StartTests(ClientFixture client) { this.client = client; }

        [Fact]
        public void NewClientRegistersWithFreeTrialAndLogsIn()
        {
            Assert.NotEqual(0, Constants.USERID);
            Assert.Contains("The database " + client.Company + " has been successfully created.", client.StartMessages);
            // The messages are joined so the trial line is matched as a substring, since its day
            // count varies.
            Assert.Contains("Your Free Trial expires in", string.Join("|", client.StartMessages));
            Assert.Equal(client.Company, Properties.Settings.Default["CrmDatabase"]);
            Assert.Equal(1L, System.Convert.ToInt64(client.Scalar("select count(*) from UserAccount where Admin = 1 and IsPrimaryUser = 1 and Username = @u",
                new System.Data.SqlClient.SqlParameter("@u", client.Username))));
        }
    }
}
