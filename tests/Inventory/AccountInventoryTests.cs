using System;
using System.IO;
using System.Linq;
using Drarorix.Configuration;
using Xunit;

namespace Drarorix.Tests.Inventory
{
    public class AccountInventoryTests
    {
        private readonly SystemConfiguration config;

        public AccountInventoryTests()
        {
            TestEnvironment.Init();
            config = new SystemConfiguration(Environment.MachineName, false);
        }

        [Fact]
        public void AccountsAreThePasswdUsersWithRootAsUserZero()
        {
            // Each line of /etc/passwd that contains a colon is one account.
            Assert.Equal(File.ReadAllLines("/etc/passwd").Count(l => l.Contains(':')), config.UserAccounts.Count);
            var root = config.UserAccounts.Single(u => u.Name == "root");
            // The SID ends in the uid, so root, uid 0, is S-1-22-1-0. Groups use S-1-22-2-
            // followed by the gid.
            Assert.Equal("S-1-22-1-0", root.SID);
            Assert.Equal(Environment.MachineName + "\\root", root.Caption);
            Assert.True(root.IsLocalAccount);
        }

        [Fact]
        public void GroupMembersIncludeUsersWhosePrimaryGroupItIs()
        {
            var rootGroup = config.UserGroups.Single(g => g.Name == "root");
            Assert.Equal("S-1-22-2-0", rootGroup.SID);
            // Root is a member because its primary group is root, even if the group's own member
            // list leaves it out.
            Assert.Contains("root", rootGroup.GroupMembers);
        }

        [Fact]
        public void EnvironmentVariablesIncludeOneSetByThisProcess()
        {
            Environment.SetEnvironmentVariable("SN_INVENTORY_TEST", "set by the test");
            var variable = config.EnvironmentVariables.Single(v => v.Name == "SN_INVENTORY_TEST");
            Assert.Equal("set by the test", variable.Value);
            // A variable set by this process counts as a user variable of the current user.
            Assert.False(variable.IsSystemVariable);
            Assert.Equal(Environment.MachineName + "\\" + Environment.UserName, variable.UserName);
        }
    }
}
