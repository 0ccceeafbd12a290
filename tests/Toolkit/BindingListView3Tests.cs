/*
 * Tests BindingListView3 as the grids use it. Sorting and advanced filters change only the view,
 * while Add, Remove and RemoveAt reach the list underneath. The text Filter accepts only equality,
 * and another operator throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Drarorix.Toolkit;
using Xunit;

namespace Drarorix.Tests.Toolkit
{
    public class BindingListView3Tests
    {
        public class Item
        {
            public string Name { get; set; }
            public int Size { get; set; }
        }

        [Fact]
        public void SortsAndFiltersLikeTheViews()
        {
            var source = new List<Item> { new Item { Name = "c", Size = 3 }, new Item { Name = "a", Size = 1 }, new Item { Name = "b", Size = 2 } };
            // The view wraps the list itself, as the Assert.Same check below shows.
            var view = new BindingListView3<Item>(source);
            view.ApplySort("Name", ListSortDirection.Ascending);
            Assert.Equal(new[] { "a", "b", "c" }, view.Select(i => i.Name));
            Assert.Equal("Name", view.SortPropertyName);
            Assert.Equal(ListSortDirection.Ascending, view.SortDirection);
            view.ApplyAdvancedFilter(i => i.Size >= 2);
            Assert.Equal(2, view.Count);
            // Filtering hides items from the view, while DataSource keeps all three.
            Assert.Equal(3, view.DataSource.Count);
            view.RemoveAdvancedFilter();
            Assert.Equal(new[] { "a", "b", "c" }, view.Select(i => i.Name));
            // Removing the filter installs the shared NoFilter instance; AdvancedFilter does not
            // become null.
            Assert.Same(NoFilter<Item>.Instance, view.AdvancedFilter);
            Assert.Same(source, view.DataSource);

            var added = new Item { Name = "d", Size = 4 };
            view.Add(added);
            // Add and Remove change the source list, not just the view.
            Assert.Contains(added, source);
            view.Remove(added);
            Assert.DoesNotContain(added, source);
            Assert.Equal(3, view.Count);

            // A row deleted by index, as a grid deletes it, stays gone when a filter is removed.
            view.RemoveAt(0);
            view.ApplyAdvancedFilter(i => i.Size >= 1);
            view.RemoveAdvancedFilter();
            // Had RemoveAt changed only the view, removing the filter would have shown "a" again.
            Assert.Equal(new[] { "b", "c" }, view.Select(i => i.Name));
        }

        [Fact]
        public void TextFilterStartsFromTheWholeListAndTakesOnlyEquality()
        {
            var view = new BindingListView3<Item>(new[] { new Item { Name = "a", Size = 1 }, new Item { Name = "b", Size = 2 }, new Item { Name = "c", Size = 2 } });
            view.Filter = "Size=1";
            Assert.Equal(new[] { "a" }, view.Select(i => i.Name));
            // Bracketed names, spaces and quoted values all read as the same equality as Size=1.
            view.Filter = "[Size] = '2'";
            Assert.Equal(new[] { "b", "c" }, view.Select(i => i.Name));

            // Only '=' can be read, so another operator is refused as a badly formed filter.
            Assert.Throws<ArgumentException>(() => view.Filter = "Size<2");
            // The plain BindingListView also throws ArgumentException for a non-equality filter.
            Assert.Throws<ArgumentException>(() => new BindingListView<Item>(new List<Item>()).Filter = "Size>1");
        }

        [Fact]
        public void BuildsFromAnArrayAndLeavesItAlone()
        {
            var items = new[] { new Item { Name = "b" }, new Item { Name = "a" } };
            var view = new BindingListView3<Item>(items);
            view.ApplySort("Name", ListSortDirection.Ascending);
            Assert.Equal(new[] { "a", "b" }, view.Select(i => i.Name));
            // Sorting reorders only the view; the array keeps its order.
            Assert.Equal(new[] { "b", "a" }, items.Select(i => i.Name));
        }
    }
}
