using Drarorix.SystemNucleus;
using Xunit;

namespace Drarorix.Tests.Program
{
    public class DataCategoryTests
    {
        [Fact]
        public void StoredNumbersReachTheViewsTheyName()
        {
            // The welcome buttons' Tags and the saved open-view list are read back as numbers;
            // each must land on the name the main form routes to the same view.
            Assert.Equal(DataCategory.ProcessManagement, (DataCategory)1);
            Assert.Equal(DataCategory.Services, (DataCategory)2);
            Assert.Equal(DataCategory.Drivers, (DataCategory)3);
            Assert.Equal(DataCategory.Installation, (DataCategory)4);
            Assert.Equal(DataCategory.Startups, (DataCategory)5);
            Assert.Equal(DataCategory.Configuration, (DataCategory)6);
            Assert.Equal(DataCategory.DiskPartition, (DataCategory)7);
            Assert.Equal(DataCategory.Volumes, (DataCategory)8);
            Assert.Equal(DataCategory.SystemNucleusLog, (DataCategory)9);
            Assert.Equal(DataCategory.ConfigurationEditor, (DataCategory)11);
            Assert.Equal(DataCategory.Options, (DataCategory)12);
            Assert.Equal(DataCategory.ComPlus, (DataCategory)15);
            Assert.Equal(DataCategory.EventLogView, (DataCategory)16);
            Assert.Equal(DataCategory.PhysDisks, (DataCategory)19);
            Assert.NotEqual(DataCategory.Storage, DataCategory.LogicalDrives);
            Assert.NotEqual(DataCategory.Welcome, DataCategory.None);
        }
    }
}
