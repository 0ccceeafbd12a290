using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Drarorix.Toolkit
{
    /// <summary>
    /// Represents a filterable and sortable BindingList.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BindingListView<T> : BindingList<T>, IBindingListView, ICollection, IList, IEnumerable, IBindingList
    {
        #region Internals
        /// <summary>
        /// The advanced filter applied to the list.
        /// </summary>
        private IItemFilter<T> _filter = NoFilter<T>.Instance;
        /// <summary>
        /// The property filtering of the list, if any.
        /// </summary>
        private string filterValue;
        /// <summary>
        /// The name of the property the quick filter is applied to.
        /// </summary>
        private string filterPropertyNameValue;
        /// <summary>
        /// The property we're currently sorting the list by.
        /// </summary>
        private PropertyDescriptor sortPropertyValue;
        /// <summary>
        /// The sort property.
        /// </summary>
        public PropertyDescriptor sortProperty;
        /// <summary>
        /// The current direction of the list's sort.
        /// </summary>
        private ListSortDirection sortDirectionValue;
        /// <summary>
        /// As we add filtering, we need to restore to the original list.  This property is 
        /// what allows us to revert filtering by restoring the base list.
        /// </summary>
        private List<T> unfilteredListValue;
        /// <summary>
        /// The active list of filtered items.
        /// </summary>
        private List<T> activeListValue;
        /// <summary>
        /// True when the base list is sorted.
        /// </summary>
        private bool isSortedValue;
        /// <summary>
        /// The source list.  
        /// When the list is unfiltered, the source and base lists are the same.
        /// When filtered, the source list contains all the original items in the list, and
        /// the base list contains a partial list of compared objects.
        /// When filtering operations are undone, the BaseList is reset to equal the SourceList.
        /// </summary>
        private List<T> sourceListValue;
        /// <summary>
        /// When true, this class is performing filtering functions.
        /// </summary>
        private bool isFiltering;
        /// <summary>
        /// True when this class is actively filtered.
        /// </summary>
        private bool isFiltered = false;
        /// <summary>
        /// True when this class is actively sorting.
        /// </summary>
        private bool isSorting = false;
        /// <summary>
        /// When we are filtering our list, we need to remember the original order and
        /// list objects.  When we reset filtering, we restore our base list from the sorter
        /// source elements from this list.
        /// </summary>
        private ArrayList sortedListValue;
        /// <summary>
        /// When we are filtering our list, we need to remember the original order and
        /// list objects.  When we reset filtering, we restore our base list from the sorter
        /// source elements from this list.
        /// </summary>
        private ArrayList unsortedListValue;
        /// <summary>
        /// Buffer affter adding a new item that tells us not to sort the list.  Must reset
        /// after end new.
        /// </summary>
        [NonSerialized]
        private bool raiseListChangedEventsValue;
        /// <summary>
        /// Internal cache of filter property propertyDescriptor value.
        /// </summary>
        private object filterCompareValue;
        /// <summary>
        /// Cache of compiled OrderBy methods, keyed by type, property name and sort method.
        /// </summary>
        private static Dictionary<string, Func<List<T>, IEnumerable<T>>> cachedOrderByExpressions = new Dictionary<string, Func<List<T>, IEnumerable<T>>>();
        #endregion
        #region Public

        /// <summary>
        /// Source of the list of items.
        /// This object may change whenever we've filtered.
        /// </summary>
        public IList<T> SourceList
        {
            get
            {
                return sourceListValue;
            }
        }
        /// <summary>
        /// The source of the list.
        /// </summary>
        public IList<T> DataSource
        {
            get
            {
                // While a filter is active the pre-filter snapshot is returned; an empty snapshot
                // means there is none, so the visible Items are returned instead.
                if (unfilteredListValue.Count > 0)
                    return unfilteredListValue;
                return Items;
            }
        }
        /// <summary>
        /// Advanced filtering using a business rule of your own creation.
        /// </summary>
        public IItemFilter<T> AdvancedFilter
        {
            get { return _filter; }
            set
            {
                // Assigning the filter instance already stored is a no-op.
                if (_filter != null && _filter == value)
                    return;
                // Null and NoFilter both remove filtering: items are restored from the snapshot,
                // which is then cleared so the next filter takes a fresh one, and a Reset refreshes
                // sourceListValue and bound controls. _filter itself is reset to NoFilter here.
                if (value == null || value == NoFilter<T>.Instance)
                {
                    if (unfilteredListValue != null && unfilteredListValue.Count > 0)
                    {
                        this.ClearItems();
                        foreach (T item in unfilteredListValue)
                            this.Items.Add(item);
                        unfilteredListValue.Clear();
                        this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                    }
                    this._filter = NoFilter<T>.Instance;
                }
                else
                {
                    // RaiseListChangedEvents is set before isFiltering rises and after it falls,
                    // because its setter ignores writes while isFiltering is true.
                    this.RaiseListChangedEvents = false;
                    this.isFiltering = true;
                    this._filter = value;
                    this.ApplyAdvancedFiltering();
                    this.isFiltering = false;
                    this.RaiseListChangedEvents = true;
                    this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }
        }
        /// <summary>
        /// Applies the advanced filter provided by a class object.
        /// </summary>
        /// <param name="filter"></param>
        public void ApplyAdvancedFilter(IItemFilter<T> filter)
        {
            // Clearing first restores the unfiltered snapshot, so the new filter is evaluated
            // against every original item rather than the previous filter's result.
            this.AdvancedFilter = null;
            this.AdvancedFilter = filter;
        }
        /// <summary>
        /// Applies the advanced filter provided by an include delegate.
        /// </summary>
        /// <param name="includeItem">The function used to test each item's inclusion criteria.</param>
        public void ApplyAdvancedFilter(Predicate<T> includeItem)
        {
            if (includeItem == null)
                throw new ArgumentNullException("includeItem", "Item to test against filter(s) cannot be null.");
            // Same reset-then-apply order as the other overload.
            this.AdvancedFilter = NoFilter<T>.Instance;
            this.AdvancedFilter = BindingListView<T>.CreateItemFilter(includeItem);
        }
        /// <summary>
        /// Applies the advanced filter from the AdvancedFilter object.
        /// </summary>
        private void ApplyAdvancedFiltering()
        {
            // An existing snapshot is kept, so it holds the items from before the first filter; a
            // filter assigned directly while another is active runs over the already-filtered
            // Items.
            if (unfilteredListValue == null)
                unfilteredListValue = new List<T>();
            if (this.unfilteredListValue.Count == 0)
                unfilteredListValue.AddRange(this.Items);
            List<T> list = new List<T>();
            foreach (T obj in this.Items)
            {
                if (this._filter.Include(obj))
                    list.Add(obj);
            }
            // isFiltering is true here, set by the AdvancedFilter setter, so ClearItems leaves
            // sourceListValue intact.
            this.ClearItems();
            if (list != null && list.Count > 0)
            {
                foreach (T obj in list)
                    this.Add(obj);
            }
            // Add appends in filter order, so an active sort is reapplied to keep the view sorted.
            if (string.IsNullOrEmpty(this.SortPropertyName))
                return;
            this.ApplySort(this.SortPropertyName, this.SortDirection);
        }
        /// <summary>
        /// Creates an item filter from the given predicate.
        /// </summary>
        /// <param name="predicate">The predicate used to test each item.</param>
        /// <returns>A filter wrapping the predicate.</returns>
        public static IItemFilter<T> CreateItemFilter(Predicate<T> predicate)
        {
            if (predicate == null)
                throw new ArgumentNullException("predicate");
            return new PredicateFilter<T>(predicate);
        }
        /// <summary>
        /// Removes the advanced filter and restores the unfiltered list.
        /// </summary>
        public void RemoveAdvancedFilter()
        {
            // NoFilter counts as removal in the AdvancedFilter setter.
            this.AdvancedFilter = NoFilter<T>.Instance;
        }
        /// <summary>
        /// Implemented interface ISupportsFiltering
        /// No functionality is provided by this interface.
        /// </summary>
        public bool SupportsFiltering
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Read-only propertyDescriptor.  Fetches the propertyDescriptor name as provided by an 
        /// ISupportsFiltering interface.
        /// 
        /// This propertyDescriptor is also used to deconstruct and detect our filter mode so we can bypass Linq support and
        /// use our BindinListView instead, which doesn't have an IEnumerable IQueriable implementation because we're not
        /// going to the source for the data - but want to keep IEnumerable because of sorting. 
        /// </summary>
        public string FilterPropertyName
        {
            get
            {
                return filterPropertyNameValue;
            }
        }
        /// <summary>
        /// Read-only property.  Fetches the GetHashCode() comparison value from ISupportsFiltering interface.
        /// This object stores the compare field value.
        /// 
        /// This propertyDescriptor contains the value of the propertyDescriptor that was used to filtering the list;
        /// so when we reset our list filter, we can compare it to find items of the 
        /// same type/value, then restore the index positions.
        /// </summary>
        public object FilterCompare
        {
            get
            {
                return filterCompareValue;
            }
        }
        /// <summary>
        /// Disables list changed events when we're updateing items.
        /// </summary>
        public bool RaiseListChangedEvents
        {
            get
            {
                return base.RaiseListChangedEvents;
            }
            set
            {
                // While isFiltering is true writes are ignored. This property hides
                // BindingList<T>.RaiseListChangedEvents and passes the value on to it.
                if (isFiltering)
                    return;
                raiseListChangedEventsValue = value;
                base.RaiseListChangedEvents = value;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public BindingListView()
        {
            this.sourceListValue = new List<T>();
            this.unfilteredListValue = new List<T>();
        }
        /// <summary>
        /// Constructs a new BindingList with the same IList type as the default constructor.
        /// </summary>
        /// <param name="list">The IList to populate the BindingList with.</param>
        public BindingListView(IList<T> list) : base(list)
        {
            // base(list) makes the caller's list the backing store, and sourceListValue is a copy.
            // ResetItems then clears that backing list and refills it from the copy, so the
            // caller's list is emptied and refilled in place with the same items.
            this.sourceListValue = new List<T>(list);
            this.unfilteredListValue = new List<T>();
            this.populateBaseList(this, sourceListValue);
        }
        /// <summary>
        /// Constructs a new BindingList with the same IList type as the default constructor.
        /// </summary>
        /// <param name="enumerable">The IEnumerable to populate the BindingList with.</param>
        public BindingListView(IEnumerable<T> enumerable) : base()
        {
            // The enumerable is enumerated once here; a null one makes ToList throw
            // ArgumentNullException.
            this.sourceListValue = enumerable.ToList();
            this.unfilteredListValue = new List<T>();
            this.populateBaseList(this, sourceListValue);
        }
        /// <summary>
        /// Constructs a new BindingList with the same list type as that passed in.
        /// </summary>
        /// <param name="list">The IList<T> collection type to populate the BindingList with.</param>
        public BindingListView(List<T> list) : base()
        {
            this.sourceListValue = list;
            this.unfilteredListValue = new List<T>();
            this.populateBaseList(this, sourceListValue);
        }
        /// <summary>
        /// Field initializers run before any constructor body, so this is set when the constructors
        /// call it. ResetItems raises the base change events, and the OnListChanged override
        /// answers each by copying Items into sourceListValue, so after construction it holds a
        /// separate copy of the items.
        /// </summary>
        private Action<BindingListView<T>, List<T>> populateBaseList = (a, b) => { a.ResetItems(b);};
        #endregion
        #region Filtering
        /// <summary>
        /// Accepts a filter string provided by the caller, parses it and then filters the list
        /// according to the operator (which can be =, < or >).
        /// 
        /// No more than two sections split by an '=' are parsed.  
        /// Brackets are not required, but are accepted.
        /// 
        /// No wildcards "*" are supported.
        /// </summary>
        public string Filter
        {
            get
            {
                return this.filterValue;
            }
            set
            {
                // An unchanged value returns before any work, so reassigning the same filter
                // string does not re-filter.
                if (this.filterValue == value)
                    return;
                // Checks only the shape: an optional bracketed name, '=', then the value, the only
                // operator GetFilterParts reads. IsMatch is unanchored, so a match anywhere in the
                // string passes; "[LastName] = 'Smith'" passes and "Age>30" does not.
                Regex regex = new Regex("\\[?[\\w\\s]+\\]?\\s?=\\s?'?.+'?");
                // Null and empty skip the check. An empty string then changes neither the items
                // nor filterValue.
                if (!string.IsNullOrEmpty(value) && !regex.IsMatch(value, 0))
                    throw new ArgumentException("Filter is not in proper format (PropertyName='value').");
                RaiseListChangedEvents = false;
                this.isFiltering = true;
                // Null restores the snapshot taken by ApplyFilter.
                if (value == null)
                {
                    this.ClearItems();
                    foreach (T obj in this.unfilteredListValue)
                        this.Items.Add(obj);
                    this.unfilteredListValue.Clear();
                    this.filterValue = value;
                }
                else if (value != "")
                {
                    // filterValue is stored first because GetFilterParts reads it through Filter.
                    string previousFilter = this.filterValue;
                    this.filterValue = value;
                    try
                    {
                        this.GetFilterParts();
                    }
                    catch
                    {
                        this.filterValue = previousFilter;
                        this.isFiltering = false;
                        RaiseListChangedEvents = true;
                        throw;
                    }
                    this.ApplyFilter();
                }
                this.isFiltering = false;
                RaiseListChangedEvents = true;
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }
        /// <summary>
        /// Tries to parse the filter string provided by the caller into a property name and a value to compare.
        /// </summary>
        public void GetFilterParts()
        {
            // Splits on '=' only, and sections after the second are ignored. "[LastName] =
            // 'Smith'" gives the name "LastName" and the value "Smith".
            string[] filterParts = this.Filter.Split(new char[1] { '=' }, StringSplitOptions.RemoveEmptyEntries);
            this.filterPropertyNameValue = filterParts[0].Replace("[", "").Replace("]", "").Trim();
            // The collection's indexer matches the name case-sensitively; an unknown name throws
            // ArgumentException below.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(typeof(T))[this.filterPropertyNameValue];
            if (propertyDescriptor != null)
            {
                try
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(propertyDescriptor.PropertyType);
                    // The text is converted to the property's type because FindCore compares with
                    // object.Equals: for an int property "42" becomes 42, while the string "42"
                    // would never equal a boxed 42.
                    filterCompareValue = converter.ConvertFromString(filterParts[1].Replace("'", "").Trim());
                }
                catch (NotSupportedException)
                {
                    throw new ArgumentException(string.Format("Specified filter value {0} cannot be converted from string. Implement a type converter for {1}", FilterCompare, propertyDescriptor.PropertyType));
                }
            }
            else
                throw new ArgumentException(string.Format("Specified property '{0}' is not valid for type {1}.", FilterPropertyName, typeof(T).Name));
        }
        /// <summary>
        /// Removes the filter from the list and restores the base list to its original state.
        /// </summary>
        public void RemoveFilter()
        {
            if (Filter == null)
                return;
            Filter = null;
        }
        /// <summary>
        /// Applies the quick filter
        /// </summary>
        private void ApplyFilter()
        {
            // The snapshot is retaken from the current Items on every quick filter.
            this.unfilteredListValue.Clear();
            this.unfilteredListValue.AddRange(this.Items);
            List<T> list = new List<T>();
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(typeof(T))[filterPropertyNameValue];
            if (descriptor != null)
            {
                // Each search starts one past the last hit and the loop ends when FindCore returns
                // -1, so every match is collected in list order.
                int index = -1;
                do
                {
                    index = this.FindCore(index + 1, descriptor, FilterCompare);
                    if (index != -1)
                        list.Add(this[index]);
                } while (index != -1);
            }
            // The caller has isFiltering set, so ClearItems keeps sourceListValue.
            this.ClearItems();
            if (list == null || list.Count <= 0)
                return;
            foreach (T obj in list)
                this.Add(obj);
        }
        #endregion
        #region Add, Remove, Clear items
        /// <summary>
        /// Ends the new object initializer.
        /// </summary>
        /// <param name="itemIndex"></param>
        public override void EndNew(int itemIndex)
        {
            // Only a valid index adds the committed item to sourceListValue, and only when it is
            // not already there.
            if (itemIndex >= 0 && itemIndex < this.Count && !sourceListValue.Contains(this.Items[itemIndex]))
                sourceListValue.Add(this.Items[itemIndex]);
            // Re-sorts only when the committed item is the last row and no sort is already
            // running.
            if (!isSorting && sortPropertyValue != null && itemIndex == this.Count - 1)
            {
                ApplySortCore(sortPropertyValue, sortDirectionValue);
            }
            base.EndNew(itemIndex);
        }
        /// <summary>
        /// Removes and item at a specified index.
        /// </summary>
        /// <param name="index">The index of objects to remove.</param>
        protected override void RemoveItem(int index)
        {
            // During filtering sourceListValue keeps removed items so the full set survives.
            // Remove drops the first equal element, not necessarily the one at this index.
            if(!isFiltering && sourceListValue.Contains(Items[index]))
                sourceListValue.Remove(this[index]);
            base.RemoveItem(index);
        }
        /// <summary>
        /// Clears the source list
        /// </summary>
        protected override void ClearItems()
        {
            // Same rule as RemoveItem: sourceListValue is kept while filtering.
            if(!isFiltering)
                sourceListValue.Clear();
            base.ClearItems();
        }
        /// <summary>
        /// Resets the BindingList's base items to the given items.
        /// </summary>
        /// <param name="items"></param>
        private void ResetItems(List<T> items)
        {
            // Calls the base members directly, bypassing the overrides, so sourceListValue is
            // neither cleared nor inserted into here.
            base.ClearItems();
            for (int i = 0; i < items.Count; i++)
                base.InsertItem(i, items[i]);
        }

        /// <summary>
        /// Implemented Interface IBindableList, no functionality.
        /// </summary>
        /// <returns></returns>
        protected override object AddNewCore()
        {
            return base.AddNewCore();
        }
        /// <summary>
        /// Adds the new object to the source list while the list is filtered.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            // The new object also goes into sourceListValue only while isFiltered is set and no
            // internal filtering or sorting is running.
            if (isFiltered && !isFiltering && !isSorting)
                sourceListValue.Add((T)e.NewObject);
        }
        /// <summary>
        /// Inserts the item, also into the source list while the list is filtered.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (isFiltered && !isFiltering && !isSorting)
                sourceListValue.Insert(index, item);
        }
        #endregion
        #region Sorting
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Implemented Interface IBindingListView, no functionality.
        /// </summary>
        public bool SupportsAdvancedSorting
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Implemented Interface IBindingListView, no functionality.
        /// </summary>
        public ListSortDescriptionCollection SortDescriptions
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return sortPropertyValue;
            }
        }
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return sortDirectionValue;
            }
        }
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        public ListSortDirection SortDirection
        {
            get
            {
                return sortDirectionValue;
            }
        }
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        public string SortPropertyName
        {
            get
            {
                if (sortPropertyValue != null)
                    return sortPropertyValue.Name;
                else
                    return null;
            }
        }
        /// <summary>
        /// Implemented Interface IBindingListView, advanced sorting is not supported.
        /// </summary>
        /// <param name="sortCollection"></param>
        public void ApplySort(ListSortDescriptionCollection sortCollection)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Implemented Interface IBindingListView, has full functionality.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="sortDirection"></param>
        public void ApplySort(string propertyName, ListSortDirection sortDirection)
        {
            // Unknown property names throw here instead of failing inside the sort.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(typeof(T))[propertyName];
            if (propertyDescriptor == null)
                throw new ArgumentException(string.Format("{0} is not a valid property for type: {1}", propertyName, typeof(T).Name));
            ApplySortCore(propertyDescriptor, sortDirection);
        }
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="sortDirection"></param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection sortDirection)
        {
            // Set the local propertyDescriptor value to the parameter given.
            this.sortPropertyValue = prop;
            // Cache key example: the type GUID, then "LastName", then "OrderBy". The dictionary is
            // static per T, so all lists of the same T share it, and it has no locking.
            string method = sortDirection == ListSortDirection.Ascending ? "OrderBy" : "OrderByDescending";
            string cacheKey = typeof(T).GUID + prop.Name + method;
            // Check the dictionary
            if (!BindingListView<T>.cachedOrderByExpressions.ContainsKey(cacheKey))
                this.CreateOrderByMethod(prop, method, cacheKey);
            // isSorting keeps EndNew from starting a nested sort while the items are replaced.
            this.isSorting = true;
            // The compiled delegate takes List<T>, and Items is typed IList<T>, so the items are
            // copied.
            List<T> baseList = new List<T>();
            foreach (T obj in this.Items)
                baseList.Add(obj);
            // OrderBy is a stable sort, so items with equal keys keep their current relative
            // order. ToList runs before ResetItems clears Items.
            this.ResetItems(BindingListView<T>.cachedOrderByExpressions[cacheKey](baseList).ToList<T>());
            this.ResetBindings();
            // sortPropertyValue was set on entry; the direction is stored only after the sort
            // completes.
            this.sortDirectionValue = sortDirection;
            this.isSorting = false;
        }

        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        protected override void RemoveSortCore()
        {
            // Without a saved unsorted order nothing is restored.
            if (unsortedListValue == null)
                return;
            int i = 0;
            while (i < unsortedListValue.Count)
            {
                int newIndex = Find("LastName", unsortedListValue[i].GetType().GetProperty("LastName").GetValue(unsortedListValue[i], null));
                if (newIndex > 0 && newIndex != i)
                {
                    object obj = this[i];
                    this[i] = this[newIndex];
                    this[newIndex] = (T)obj;
                    ++i;
                }
                else if (newIndex == i)
                {
                    ++i;
                }
                else
                {
                    unsortedListValue.RemoveAt(i);
                }
            }
            isSortedValue = false;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Remove a sort column (descending) and restore the collection to the order 
        /// before applying any sorting.
        /// </summary>
        public void RemoveSort()
        {
            RemoveSortCore();
        }
        /// <summary>
        /// Creates, compiles and caches an Order By linq method on the fly.
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="orderByMethodName"></param>
        /// <param name="cacheKey"></param>
        private void CreateOrderByMethod(PropertyDescriptor prop, string orderByMethodName, string cacheKey)
        {
            // Builds source => Enumerable.OrderBy<T, TKey>(source, x => x.Prop); for a string
            // property LastName, TKey is string.
            ParameterExpression sourceParameter = Expression.Parameter(typeof(List<T>), "source");
            ParameterExpression lambdaParameter = Expression.Parameter(typeof(T), "lambdaParameter");
            // Reflection, not the descriptor: prop must name a public property of T, since
            // properties known only to TypeDescriptor have no PropertyInfo.
            PropertyInfo member = typeof(T).GetProperty(prop.Name);
            LambdaExpression keySelector = Expression.Lambda(Expression.MakeMemberAccess(lambdaParameter, member), new ParameterExpression[1] { lambdaParameter });
            // Requiring two parameters picks the overload without an IComparer, which Single needs
            // to be unique.
            MethodInfo genericMethod = typeof(Enumerable).GetMethods()
                .Where(a => a.Name == orderByMethodName && a.GetParameters().Length == 2)
                .Single().MakeGenericMethod(typeof(T), prop.PropertyType);
            Expression body = Expression.Call(null, genericMethod, sourceParameter, keySelector);
            Expression<Func<List<T>, IEnumerable<T>>> expression = Expression.Lambda<Func<List<T>, IEnumerable<T>>>(body, new ParameterExpression[1] { sourceParameter });
            // Add throws on a duplicate key; the caller checks ContainsKey first.
            BindingListView<T>.cachedOrderByExpressions.Add(cacheKey, expression.Compile());
        }
        #endregion
        #region Find
        /// <summary>
        /// Implemented Interface IBindableList, has full functionality.
        /// </summary>
        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Find a propertyDescriptor in a BindingListView.
        /// </summary>
        /// <param name="property">property</param>
        /// <param name="key">key</param>
        /// <returns>Item index in the list, if found.  -1 if not found.</returns>
        protected override int FindCore(PropertyDescriptor property, object key)
        {
            return FindCore(0, property, key);
        }
        /// <summary>
        /// Find a propertyDescriptor in a BindingListView.
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="property">property</param>
        /// <param name="key">key</param>
        /// <returns>Item index in the list, if found.  -1 if not found.</returns>
        protected int FindCore(int startIndex, PropertyDescriptor property, object key)
        {
            if (property != null)
            {
                // Same reflection rule as sorting; a property known only to TypeDescriptor gives
                // null here.
                PropertyInfo memberProperty = typeof(T).GetProperty(property.Name);
                for (int i = startIndex; i < this.Count; i++)
                {
                    // Null items are skipped, so a null key never matches a null item.
                    if (this.Items[i] != null)
                    {
                        T item = this.Items[i];
                        object value = memberProperty.GetValue(item, null);
                        // object.Equals needs matching types as well as values: a boxed int 42
                        // does not equal a boxed long 42.
                        if (object.Equals(value, key))
                        {
                            // Find the propertyDescriptor we are looking for and return.
                            return i;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Find a named propertyDescriptor and key value in a BindingListView.
        /// </summary>
        /// <param name="property">The name of the propertyDescriptor to find.</param>
        /// <param name="key">The key value of the property to find.</param>
        /// <returns>Item index in the list, if found.  -1 if not found.</returns>
        public int Find(string property, object key)
        {
            // Check the properties for a property with the specified name.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            // Find with ignoreCase true, so "lastname" locates LastName, unlike the case-sensitive
            // lookups in ApplySort and the filter. An unknown name returns -1 rather than
            // throwing.
            PropertyDescriptor prop = properties.Find(property, true);
            // If there is not a match, return -1 otherwise pass search to FindCore method.
            if (prop == null)
                return -1;
            else
                return FindCore(prop, key);
        }

        /// <summary>
        /// Find the next item in the BindingListView that contains a value
        /// when that property name and value are provided.
        /// </summary>
        /// <param name="property"></param>
        /// <param name="key"></param>
        /// <returns>Item index in the list, if found.  -1 if not found.</returns>
        public int FindNext(int startIndex, string property, object key)
        {
            // Check the properties for a property with the specified name.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            // Same case-insensitive lookup; startIndex is inclusive.
            PropertyDescriptor prop = properties.Find(property, true);

            // If there is not a match, return -1 otherwise pass search to FindCore method.
            if (prop == null)
                return -1;
            else
                return FindCore(startIndex, prop, key);
        }
        
        #endregion
        #region IBindingList members
        /// <summary>
        /// Event triggered when the list changes.
        /// </summary>
        [field: NonSerialized]
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Function triggers the OnListChanged event when the collection changes.
        /// </summary>
        /// <param name="listChangedType">Type of list change</param>
        /// <param name="newIndex">New property value index</param>
        private void OnListChanged(ListChangedType listChangedType, int newIndex)
        {
            // Goes straight to the base handler, so the override below does not run for it.
            base.OnListChanged(new ListChangedEventArgs(listChangedType, newIndex));
        }

        /// <summary>
        /// Triggered when the list is changed.
        /// 
        /// We will attempt to update the source list unless we are performing internal filtering operations,
        /// in which casee we are going to allow the source list to persist so we have a copy of all the original items.
        /// </summary>
        /// <param name="e">Value containing the index of the property and the additional arguments</param>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Outside filtering, every reported change replaces sourceListValue with a fresh copy
            // of the visible items. The change is then passed to the base handler and to
            // ListChanged subscribers.
            if (!isFiltering && !isFiltered)
                sourceListValue = Items.ToList();
            base.OnListChanged(e);
            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
                handler(this, e);
        }
        #endregion
    }
    /// <summary>
    /// An IItemFilter class that passes everything to the the Include() method.
    /// </summary>
    /// <typeparam name="T">The type of the filtering item</typeparam>
    public class NoFilter<T> : IItemFilter<T>
    {
        private static NoFilter<T> _instance;

        /// <summary>
        /// Singleton pattern using getter.
        /// </summary>
        public static NoFilter<T> Instance
        {
            get
            {
                // Created on first use, one per closed type T; the check and the assignment are
                // not synchronized.
                if (NoFilter<T>._instance == null)
                    NoFilter<T>._instance = new NoFilter<T>();
                return NoFilter<T>._instance;
            }
        }
        /// <summary>
        /// True.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Include(T item)
        {
            return true;
        }
    }
    /// <summary>
    /// Performs filtering on a specified set of items using the include and exclude 
    /// methods supplied via a context-specific delegate on a newly created object.
    /// </summary>
    /// <typeparam name="T">The type of the filtering item</typeparam>
    public class PredicateFilter<T> : IItemFilter<T>
    {
        /// <summary>
        /// Delegate for the include predicate specified via the constructor.
        /// </summary>
        private Predicate<T> _includeDelegate;

        /// <summary>
        /// [constructor] Creates a new <see cref="PredicateFilter{T}"/> instance, using the specified delegate as a filter.
        /// </summary>
        /// <param name="includeDelegate">The delegate this filter will use to evaluate a supplied item for a true condition.</param>
        public PredicateFilter(Predicate<T> includeDelegate) : this(includeDelegate, null) { }

        /// <summary>
        /// [constructor] Creates a new <see cref="PredicateFilter{T}"/> instance, utilizing the delegate and name specified by the caller.
        /// </summary>
        /// <param name="includeDelegate">The delegate this filter will use to evaluate a supplied item for a true condition.</param>
        /// <param name="name">The name of this filter.</param>
        public PredicateFilter(Predicate<T> includeDelegate, string name)
        {
            if (includeDelegate == null)
                throw new ArgumentNullException("includeDelegate", "Predicate cannot be null.");
            this._includeDelegate = includeDelegate;
        }

        /// <summary>
        /// When overridden in a derived class, returns <b>true</b> if the given item is allowed
        /// to be passed to the callee; otherwise, returns <b>false</b> if the item is to be 
        /// excluded.
        /// </summary>
        /// <param name="item">The item to evaluate.</param>
        /// <returns><b>true</b> if the item should be included, otherwise <b>false</b>.</returns>
        public bool Include(T item)
        {
            return this._includeDelegate(item);
        }
    }
}
