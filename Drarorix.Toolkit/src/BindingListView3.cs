/*
 * Keeps a full source list beside the shown BindingList items, and shows a filtered, sorted view
 * of that list. A rule filter (an IItemFilter, or a predicate wrapped in one) picks which source
 * items are shown. A text filter of the form Property=value then keeps only the items whose
 * property equals the converted value. Sorting reorders the shown items with a compiled OrderBy
 * delegate, cached per type, property and direction. The isFiltering and isSorting flags tell the
 * overridden insert, remove and clear methods whether a change comes from outside, and must reach
 * the source list too, or only rebuilds the view. Searching is a linear scan using object.Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using System.Linq;
using System.ComponentModel;
using System.Reflection;

namespace Drarorix.Toolkit
{
    public class BindingListView3<T> : BindingList<T>, IBindingListView
    {
        #region Private Fields
        /// <summary>
        /// The property the view was last sorted by; null until a sort is applied.
        /// ApplyAdvancedFiltering re-sorts whenever it is set.
        /// </summary>
        private PropertyDescriptor sortPropertyValue;
        private ListSortDirection sortDirectionValue;
        /// <summary>
        /// Starts as the shared NoFilter instance rather than null, so ApplyAdvancedFiltering can
        /// call Include without a null check.
        /// </summary>
        private IItemFilter<T> advancedFilterValue = NoFilter<T>.Instance;
        private List<T> activeListValue;
        /// <summary>
        /// The full, unfiltered item list; the base Items hold only the shown subset, in display
        /// order.
        /// </summary>
        private List<T> sourceListValue;
        private bool isSortedValue;
        /// <summary>
        /// Set while a filter rebuilds the shown items, so ClearItems, InsertItem, RemoveItem and
        /// Remove leave the source list alone, and the RaiseListChangedEvents setter ignores
        /// writes.
        /// </summary>
        private bool isFiltering;
        private bool isFiltered;
        /// <summary>
        /// Plays the same role as isFiltering for the span of ApplySortCore.
        /// </summary>
        private bool isSorting;
        private ArrayList sortedListValue;
        private ArrayList unsortedListValue;
        private string filterValue;
        private string filterPropertyNameValue;
        /// <summary>
        /// Separate from the base class's RaiseListChangedEvents, which the property of the same
        /// name below hides.
        /// </summary>
        private bool raiseListChangedEventsValue;
        private object filterCompareValue;
        /// <summary>
        /// Static in a generic class, so one cache is shared by every instance with the same T;
        /// ApplySortCore builds the keys.
        /// </summary>
        private static Dictionary<string, Func<List<T>, IEnumerable<T>>> cachedOrderByExpressions =
            new Dictionary<string, Func<List<T>, IEnumerable<T>>>();
        /// <summary>
        /// Runs ResetItems, which fills the shown items through base.InsertItem. That skips the
        /// InsertItem override, which would otherwise copy each item into the source list a second
        /// time.
        /// </summary>
        Action<BindingListView3<T>, List<T>> populateBaseList = (a, b) => a.ResetItems(b);

        public PropertyDescriptor sortProperty;

        #endregion
        #region Constructors

        public BindingListView3()
        {
            sourceListValue = new List<T>();
        }

        /// <summary>
        /// Copies the given list into the source list and the visible items, so the caller's list
        /// is left as it is and a fixed-size list such as an array works too.
        /// </summary>
        public BindingListView3(IList<T> list)
        {
            this.sourceListValue = new List<T>(list);
            populateBaseList(this, this.sourceListValue);
        }

        public BindingListView3(IEnumerable<T> enumerable)
        {
            // Reads the sequence once, so a lazy or single-pass enumerable is consumed only here.
            this.sourceListValue = enumerable.ToList();
            populateBaseList(this, this.sourceListValue);
        }

        public BindingListView3(List<T> list)
        {
            // Unlike the IList overload, this keeps the caller's list itself as the source, so
            // later adds and removes through this view change that list, and DataSource returns
            // it.
            this.sourceListValue = list;
            populateBaseList(this, this.sourceListValue);
        }

        #endregion
        // You can access the underlying list
        // we get a handle to the base list
        public IList<T> DataSource
        {
            // Returns the source list itself, not a copy; edits made through it reach the shown
            // items only when a filter or sort rebuilds them.
            get { return sourceListValue; }
        }


        #region Events

        public event ListChangedEventHandler ListChanged;

        #endregion

        #region RaiseListChangedEvents Methods

        public bool RaiseListChangedEvents
        {
            get
            {
                return raiseListChangedEventsValue;
            }
            set
            {
                // Writes are dropped while a filter runs. The Filter setter therefore turns the
                // flag off before it sets isFiltering, and clears isFiltering before it turns the
                // flag back on.
                if (!isFiltering)
                {
                    raiseListChangedEventsValue = value;
                }
            }
        }

        #endregion

        #region Filter Methods

        public bool SupportsFiltering
        {
            get { return true; }
        }

        public string FilterPropertyName
        {
            get { return filterPropertyNameValue; }
        }

        public object FilterCompare
        {
            get { return filterCompareValue; }
        }

        public IItemFilter<T> AdvancedFilter
        {
            get
            {
                return advancedFilterValue;
            }
            set
            {
                // Compares references, so assigning the filter that is already set does nothing.
                if (advancedFilterValue == null || advancedFilterValue != value)
                {
                    // Clearing the rule filter stores NoFilter and restores every source item in
                    // the current sort order; no Reset event is raised.
                    if (value == null || value == NoFilter<T>.Instance)
                    {
                        isFiltering = true;
                        advancedFilterValue = NoFilter<T>.Instance;
                        this.ApplyAdvancedFiltering();
                        isFiltering = false;
                        return;
                    }

                    raiseListChangedEventsValue = false;
                    isFiltering = true;

                    advancedFilterValue = value;
                    this.ApplyAdvancedFiltering();

                    isFiltering = false;
                    raiseListChangedEventsValue = true;
                    this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }

        public string Filter
        {
            get
            {
                return filterValue;
            }
            set
            {
                if (filterValue != value)
                {
                    // Accepts forms such as "[Name] = 'Smith'" or "Age=5"; the comparison is
                    // always an equality test, because GetFilterParts splits only on '='.
                    Regex r = new Regex(@"\[?[\w\s]+\]?\s?=\s?'?.+'?");
                    // Null and empty text skip the check. Any other text needs a name, an '=' and
                    // a value somewhere in it, since the pattern is not anchored.
                    if (!string.IsNullOrEmpty(value) && !r.IsMatch(value))
                    {
                        throw new ArgumentException("Filter is not in proper format (PropertyName='value').");
                    }

                    this.RaiseListChangedEvents = false;
                    isFiltering = true;

                    // Removing the text filter: ClearItems keeps the source list because
                    // isFiltering is set, and Items.Add refills the shown items straight from the
                    // source, in source-list order.
                    if (value == null)
                    {
                        this.ClearItems();
                        foreach (T item in sourceListValue)
                        {
                            this.Items.Add(item);
                        }
                        filterValue = value;
                    }
                    else if (!string.IsNullOrEmpty(value))
                    {
                        // The old text is kept so that a filter naming an unknown property or
                        // holding an unconvertible value leaves the previous filter in place. The
                        // flags are restored before rethrowing, so the list is not left in
                        // filtering mode.
                        string previousFilter = filterValue;
                        filterValue = value;
                        try
                        {
                            GetFilterParts();
                        }
                        catch
                        {
                            filterValue = previousFilter;
                            isFiltering = false;
                            this.RaiseListChangedEvents = true;
                            throw;
                        }
                        ApplyFilter();
                    }
                    isFiltering = false;
                    this.RaiseListChangedEvents = true;
                    this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }

        public void ApplyAdvancedFilter(IItemFilter<T> filter)
        {
            // Resetting to NoFilter first gets past the setter's reference check, so passing the
            // filter already set still runs it again over the current source list.
            this.AdvancedFilter = NoFilter<T>.Instance;
            this.AdvancedFilter = filter;
        }

        public void ApplyAdvancedFilter(Predicate<T> includeItem)
        {
            if (includeItem == null)
            {
                throw new ArgumentNullException("includeItem",
                  "Item to test against filter(s) cannot be null.");
            }

            // The reset briefly shows every source item; then the predicate, wrapped in a new
            // PredicateFilter, is applied.
            this.AdvancedFilter = NoFilter<T>.Instance;
            
            this.AdvancedFilter = BindingListView3<T>.CreateItemFilter(includeItem);
        }

        private void ApplyAdvancedFiltering()
        {
            // Tests every source item, not only the shown ones, so a looser filter brings hidden
            // items back.
            List<T> filteredItems = new List<T>();
            foreach (T i in sourceListValue)
            {
                if (advancedFilterValue.Include(i))
                {
                    filteredItems.Add(i);
                }
            }

            // Every caller shown sets isFiltering first, so the source list survives here, and
            // base.Add below adds to the view only.
            this.ClearItems();

            if (filteredItems != null && filteredItems.Count > 0)
            {
                foreach (T i in filteredItems)
                {
                    base.Add(i);
                }
            }

            // User sorted?  Reapply
            if (!String.IsNullOrEmpty(this.SortPropertyName))
            {
                // Re-sorts the filtered items by the remembered property and direction, since the
                // rebuild above leaves them in source order.
                this.ApplySort(this.SortPropertyName, this.SortDirection);
            }
        }

        public static IItemFilter<T> CreateItemFilter(Predicate<T> predicate)
        {
            if (predicate == null)
            {
                throw new ArgumentNullException("predicate");
            }

            return new PredicateFilter<T>(predicate);
        }

        public void RemoveAdvancedFilter()
        {
            this.AdvancedFilter = NoFilter<T>.Instance;
        }

        /// <summary>
        /// Sets FilterPropertyName and FilterCompare from the Filter text, converting the value
        /// with the property type's TypeConverter. For "[Age] = '5'" on an int property this gives
        /// "Age" and the boxed int 5. Throws ArgumentException for an unknown property or an
        /// unconvertible value.
        /// </summary>
        public void GetFilterParts()
        {
            // Splits on '=', the only operator the Filter setter lets through.
            string[] filters = this.Filter.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
            // Brackets and outer spaces are stripped, so "[First Name] " becomes "First Name".
            filterPropertyNameValue = filters[0].Replace("[", "").Replace("]", "").Trim();
            PropertyDescriptor pd = TypeDescriptor.GetProperties(typeof(T))[filterPropertyNameValue];

            if (pd != null)
            {
                try
                {
                    TypeConverter tc = TypeDescriptor.GetConverter(pd.PropertyType);
                    // Quotes and outer spaces are removed before conversion, so 'Smith' and Smith
                    // give the same value. The converted type matters because FindCore compares
                    // with object.Equals.
                    filterCompareValue = tc.ConvertFromString(filters[1].Replace("'", "").Trim());
                }
                catch (NotSupportedException)
                {
                    throw new ArgumentException(
              string.Format("Specified filter value {0} cannot be converted from string. Implement a type converter for {1}",
              this.FilterCompare, pd.PropertyType));
                }
            }
            else
            {
                throw new ArgumentException(
              string.Format("Specified property '{0}' is not valid for type {1}.",
              this.FilterPropertyName, typeof(T).Name));
            }
        }

        public void RemoveFilter()
        {
            if (this.Filter != null)
            {
                // Goes through the setter, which restores the source items; when no filter is set,
                // nothing happens.
                this.Filter = null;
            }
        }

        private void ApplyFilter()
        {
            // Get filtered items
            List<T> filteredItems = new List<T>();
            // If no property has this name, the search is skipped and the view ends up empty.
            PropertyDescriptor prop =
              TypeDescriptor.GetProperties(typeof(T))[this.FilterPropertyName];

            if (prop != null)
            {
                // A new filter starts again from the source list under the rule filter and sort.
                this.ApplyAdvancedFiltering();
                // Iterate thru items
                int index = -1;
                // The index starts at -1, so the first search starts at 0. With matches at 1 and
                // 3, the searches start at 0, 2 and 4 and return 1, 3 and -1.
                do
                {
                    index = FindCore(++index, prop, this.FilterCompare);
                    if (index != -1)
                    {
                        filteredItems.Add(base[index]);
                    }
                } while (index != -1);
            }

            // Update display
            this.ClearItems();

            if (filteredItems != null && filteredItems.Count > 0)
            {
                foreach (T i in filteredItems)
                {
                    base.Add(i);
                }
            }
        }

        #endregion

        #region Base List Methods

        public override void EndNew(int itemIndex)
        {
            // Re-sorts only when the committed row is the last one and no sort is already running.
            if (!isSorting && sortPropertyValue != null && itemIndex == this.Count - 1)
            {
                ApplySortCore(sortPropertyValue, sortDirectionValue);
            }

            base.EndNew(itemIndex);
        }

        public bool Remove(T item)
        {
            // Outside filtering, the item also leaves the source list; base.Remove then takes it
            // out of the shown items through RemoveItem.
            if (!isFiltering && sourceListValue.Contains(item))
            {
                sourceListValue.Remove(item);
            }

            return base.Remove(item);
        }

        protected override void RemoveItem(int index)
        {
            // A row removed by index, as a grid deletes it, leaves the source list too, unless
            // Remove(T) has taken it out already.
            if (!isFiltering && !isSorting)
            {
                sourceListValue.Remove(base[index]);
            }
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // A clear from outside empties the source list too; clears made while rebuilding the
            // view leave it intact.
            if (!isFiltering && !isSorting)
            {
                sourceListValue.Clear();
            }

            base.ClearItems();
        }

        private void ResetItems(List<T> items)
        {
            // base.ClearItems skips the override, so the source list is not emptied here.
            base.ClearItems();
            for (int i = 0; i < items.Count; i++)
            {
                base.InsertItem(i, items[i]);
            }

            // The source is replaced only by an outside reset with a different list. During
            // sorting it keeps its own order, and the constructors pass the source list itself, so
            // no copy is made.
            if (!isFiltering && !isSorting && sourceListValue != items)
            {
                sourceListValue.Clear();
                sourceListValue.AddRange(items);
            }
        }


        protected override object AddNewCore()
        {
            return base.AddNewCore();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);

            if (!isFiltering && !isSorting)
            {
                // Items added from outside, for example through AddNew, go into the source list at
                // the same index they take in the view.
                sourceListValue.Insert(index, item);
            }
        }

        #endregion

        #region Sort Methods
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        /// <summary>
        /// Only single-property sorting is offered; SortDescriptions returning null and the
        /// collection overload of ApplySort throwing go with this.
        /// </summary>
        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return null; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortPropertyValue; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirectionValue; }
        }

        public ListSortDirection SortDirection
        {
            get { return sortDirectionValue; }
        }

        public string SortPropertyName
        {
            get
            {
                // Null means no sort is set; ApplyAdvancedFiltering uses this to decide whether to
                // re-sort.
                if (sortPropertyValue != null)
                    return sortPropertyValue.Name;

                return null;
            }
        }

        public void ApplySort(ListSortDescriptionCollection sortCollection)
        {
            throw new NotSupportedException();
        }

        public void ApplySort(string propertyName, ListSortDirection sortDirection)
        {
            // An unknown name throws here, whereas Find returns -1. This name lookup is
            // case-sensitive; Find ignores case.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            if (prop == null)
            {
                throw new ArgumentException(string.Format("{0} is not a valid property for type: {1}", propertyName, typeof(T).Name));
            }

            ApplySortCore(prop, sortDirection);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection sortDirection)
        {
            sortPropertyValue = prop;

            string orderByMethodName = sortDirection == ListSortDirection.Ascending ? "OrderBy" : "OrderByDescending";
            // For a descending sort on Age, the key is the type's GUID followed by
            // "AgeOrderByDescending", so one delegate is compiled per type, property and
            // direction.
            string cacheKey = typeof(T).GUID + prop.Name + orderByMethodName;

            if (!cachedOrderByExpressions.ContainsKey(cacheKey))
            {
                CreateOrderByMethod(prop, orderByMethodName, cacheKey);
            }

            isSorting = true;

            // We need to convert from binding to List<T> so the LINQ query will work.
            var baseList = new List<T>();
            // The compiled delegate takes a List<T>, so the shown items are copied. Only shown
            // items are sorted; the source list keeps its order.
            foreach (T t in this.Items)
            {
                baseList.Add(t);
            }

            // OrderBy is a stable sort, so items with equal keys keep their current relative
            // order.
            ResetItems(cachedOrderByExpressions[cacheKey](baseList).ToList());
            this.ResetBindings();
            sortDirectionValue = sortDirection;

            isSorting = false;
        }

        protected override void RemoveSortCore()
        {
            if (this.unsortedListValue != null)
            {
                for (int i = 0; i < this.unsortedListValue.Count; )
                {
                    int index = this.Find("LastName",
                      this.unsortedListValue[i].GetType().GetProperty("LastName").GetValue(this.unsortedListValue[i], null));
                    if (index > 0 && index != i)
                    {
                        // Swap records
                        object tempValue = this[i];
                        this[i] = this[index];
                        this[index] = (T)tempValue;
                        i++;
                    }
                    else if (index == i)
                    {
                        i++;
                    }
                    else
                    {
                        this.unsortedListValue.RemoveAt(i);
                    }
                }
                this.isSortedValue = false;
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        public void RemoveSort()
        {
            RemoveSortCore();
        }

        /// <summary>
        /// Builds source =&gt; Enumerable.OrderBy(source, x =&gt; x.Property), or
        /// OrderByDescending, typed to T and the property's type, then compiles it and stores it
        /// under cacheKey.
        /// </summary>
        private void CreateOrderByMethod(PropertyDescriptor prop, string orderByMethodName, string cacheKey)
        {
            var sourceParameter = Expression.Parameter(typeof(List<T>), "source");
            var lambdaParameter = Expression.Parameter(typeof(T), "lambdaParameter");

            // The descriptor's name must match a public property of T; a null here makes
            // MakeMemberAccess throw.
            var accessedMember = typeof(T).GetProperty(prop.Name);
            var propertySelectorLambda = Expression.Lambda(Expression.MakeMemberAccess(lambdaParameter, accessedMember), lambdaParameter);

            // The two-parameter overload is the one without an IComparer; Single throws unless
            // exactly one overload matches.
            var orderByMethod = typeof(Enumerable).GetMethods()
                .Where(a => a.Name == orderByMethodName && a.GetParameters().Length == 2)
                .Single().MakeGenericMethod(typeof(T), prop.PropertyType);

            var orderByExpression = Expression.Call(orderByMethod, sourceParameter, propertySelectorLambda);

            var orderByLambda = Expression.Lambda<Func<List<T>, IEnumerable<T>>>(orderByExpression, sourceParameter);

            // Add throws on a duplicate key, which is why ApplySortCore checks ContainsKey first.
            cachedOrderByExpressions.Add(cacheKey, orderByLambda.Compile());
        }

        #endregion

        #region FIND OVERRIDES
        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        protected override int FindCore(PropertyDescriptor property, object key)
        {
            return FindCore(0, property, key);
        }

        protected int FindCore(int startIndex, PropertyDescriptor property, object key)
        {
            // Simple iteration thru items
            if (property != null)
            {
                // Values are read by reflection on T's property of that name, not through the
                // descriptor itself.
                PropertyInfo propInfo = typeof(T).GetProperty(property.Name);

                for (int i = startIndex; i < this.Count; i++)
                {
                    if (this.Items[i] != null)
                    {
                        T item = this.Items[i];
                        object value = propInfo.GetValue(item, null);

                        // Compares boxed values with object.Equals, so the types must match: a
                        // boxed int 5 equals the key 5 but not the long 5L.
                        if (object.Equals(value, key))
                            return i;
                    }
                }
            }
            // Also the result when the property is null or startIndex is past the end.
            return -1;
        }

        public int Find(string property, object key)
        {
            // Check the properties for a property with the specified name.  
            PropertyDescriptorCollection props =
              TypeDescriptor.GetProperties(typeof(T));

            // Ignores case; an unknown name gives -1, the same as no match.
            PropertyDescriptor prop = props.Find(property, true);
            if (prop == null)
            {
                return -1;
            }

            // Find the item based on the PropertyDescriptor
            return (FindCore(prop, key));
        }

        /// <summary>
        /// A caller continues past a hit by passing its index plus one, as ApplyFilter does with
        /// FindCore.
        /// </summary>
        public int FindNext(int startIndex, string property, object key)
        {
            // Check the properties for a property with the specified name.  
            PropertyDescriptorCollection props =
              TypeDescriptor.GetProperties(typeof(T));

            PropertyDescriptor prop = props.Find(property, true);
            if (prop == null)
            {
                return -1;
            }

            // Find the item based on the PropertyDescriptor
            return (FindCore(startIndex, prop, key));
        }
        #endregion

        #region Notify Prop Changed Interface Members
        private void OnListChanged(ListChangedType listChangedType, int newIndex)
        {
            // Goes straight to the base class implementation rather than through the override
            // below.
            base.OnListChanged(new ListChangedEventArgs(listChangedType, newIndex));
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
        }
        #endregion
    }
}
