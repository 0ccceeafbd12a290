/*
 * Reads every static property of each resource wrapper class, public or not, except
 * ResourceManager and Culture, and fails with the names of any properties that return null; a
 * class with no such properties also fails.
 */
using System;
using System.Linq;
using System.Reflection;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Resource;
using Xunit;

namespace Drarorix.Tests.SystemNucleus
{
    public class ResourceWrapperTests
    {
        [Theory]
        [InlineData(typeof(Resources))]
        [InlineData(typeof(LargeIcons))]
        [InlineData(typeof(SystemNucleusResource))]
        public void EveryPropertyReturnsAValue(Type wrapper)
        {
            var properties = wrapper.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture")
                .ToList();
            Assert.NotEmpty(properties);
            var missing = properties.Where(p => p.GetValue(null) == null).Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }
    }
}
