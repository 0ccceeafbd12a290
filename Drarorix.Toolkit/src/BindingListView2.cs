namespace Drarorix.Toolkit
{
	using System.Collections.Generic;
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	
	
	/// <summary>
	/// Represents a BindingList that supports sorting and filtering.
	/// </summary>
	/// <typeparam name="T">Generic type T.</typeparam>
	public class BindingListView2<T> : BindingList<T>, IBindingListView
	{
		private List<T> sourceListValue;
		private ListSortDirection sortDirectionValue;
		private PropertyDescriptor sortPropertyValue;
		private bool isSorted;
		private string filterPropertyNameValue;
		private string filterValue;
		private bool isFiltering;
		private bool isFiltered;
		/// <summary>
		/// Shared by every list of the same T, so an order-by delegate compiled by one instance is
		/// reused by all others. Keys look like "&lt;type GUID&gt;NameOrderBy".
		/// </summary>
		private static Dictionary<string, Func<List<T>, IEnumerable<T>>> cachedOrderByExpressions = new Dictionary<string, Func<List<T>, IEnumerable<T>>>();
		private object filterCompareValue;
		private IItemFilter<T> advancedFilterValue;
		private bool raiseListChangedEventsValue;
		
		public new event ListChangedEventHandler ListChanged;
		
		/// <summary>
		/// Clears the base items and re-inserts the given list in order. Through ResetItems this
		/// also clears the sorted and filtered flags.
		/// </summary>
		private Action<BindingListView2<T>, List<T>> populateBaseList = (a, b) => a.ResetItems(b);

		public BindingListView2() : base()
		{
			sourceListValue = new List<T>();
		}
		
		public BindingListView2(IEnumerable<T> enumerable)
		{
			// ToList makes a new list, so later changes to the enumerable are not seen.
			sourceListValue = enumerable.ToList();
			populateBaseList(this, sourceListValue);
		}
		
		public BindingListView2(List<T> list) 
		{
			// The list is stored by reference, not copied, so the caller and this view start out
			// sharing one source list.
			this.sourceListValue = list;
			populateBaseList(this, sourceListValue);
		}
		
		public List<T> DataSource
		{
			get { return this.sourceListValue; }
		}
		
	    protected override bool SupportsSortingCore
	    {
	    	get { return true; }
	    }

		public bool SupportsAdvancedSorting
		{
			get { return false; }
		}

	    protected override ListSortDirection SortDirectionCore
	    {
	    	get { return this.sortDirectionValue; }
	    }
	    
	    protected override PropertyDescriptor SortPropertyCore
	    {
	    	get { return this.sortPropertyValue; }
	    }
		
		public ListSortDescriptionCollection SortDescriptions
		{
			// Not supported at this time.
			get { return null; }
		}

		public ListSortDirection SortDirection 
		{ 
			get { return this.sortDirectionValue; }
		}

		public string SortPropertyName 
		{
			get 
			{ 
				if(this.sortPropertyValue != null)
					return this.sortPropertyValue.Name;
				else
					return null;
			}
			
			set 
			{
				// Only records the property; the items are not re-sorted until ApplySort is
				// called.
				var property =  TypeDescriptor.GetProperties(typeof(T))[value];
				if(property == null)
					throw new ArgumentException(string.Format("{0} is not a valid property for type: {1}", value, typeof(T).Name));
				
				this.sortPropertyValue = property;
			}
		}		

		public bool SupportsFiltering 
		{
			get { return true; }
		}
		
		public string FilterPropertyName { get { return filterPropertyNameValue; } }
		
		public string Filter 
		{ 
			get { return this.filterValue; }
			set
			{
				// Matching uses the sort property, so SortPropertyName must be set before Filter; the
				// property value's text is compared with the filter string.
				var filteredList = 
					DataSource.Cast<T>()
						.Where(item => Convert.ToString(sortPropertyValue.GetValue(item)) == value);
				
				// Items is the inner list, so clearing and adding here bypasses ClearItems and
				// InsertItem and raises no per-item events.
				this.Items.Clear();
				foreach(var result in filteredList)
					this.Items.Add(result);
				isFiltered = true;
				
				filterValue = value;	
			}
		}
		
		public IItemFilter<T> AdvancedFilter 
		{
			get { return advancedFilterValue; }
			set
			{
				// Assigning the current filter again does nothing; ApplyAdvancedFilter goes
				// through null first to force a re-apply.
				if(advancedFilterValue != value)
				{
					if(value == null)
					{
						// Remove the filter and restore items. ResetItems raises the per-item events, and
						// the list it reads is not replaced when the OnListChanged override renews the field.
						if(sourceListValue.Count > 0)
							ResetItems(sourceListValue);
						
						isFiltered = false;
						advancedFilterValue = null;
					}
					
					else
					{
						// Apply filtering and raise events.
						RaiseListChangedEvents = false;
						// Events stay off while items are rebuilt. isFiltering stops the
						// InsertItem and RemoveItem overrides from writing the rebuild back into
						// the source list.
						raiseListChangedEventsValue = false;
	
						isFiltering = true;
						advancedFilterValue = value;
						ApplyAdvancedFiltering();
	
						isFiltered = true;
						isFiltering = false;
	
						raiseListChangedEventsValue = true;
						RaiseListChangedEvents = true;
						// A single reset notifies bound controls once, after all items are in
						// place.
						ResetBindings();
					}
				}
			}			
		}
		
		private void ResetItems(List<T> items)
		{
			// Calls the base members directly, so the overrides below never mirror a reset into
			// the source list.
			base.ClearItems();
			for(int index = 0; index < items.Count; index++)
				base.InsertItem(index, items[index]);
			
			isFiltered = false;
			isSorted = false;
		}
		
		public void ApplySort(ListSortDescriptionCollection sortCollection)
		{
			throw new NotSupportedException();
		}
		
		public void ApplySort(string sortPropertyName, ListSortDirection sortDirection)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T))[sortPropertyName];
			if(property == null)
				throw new ArgumentException(String.Format("{0} is not a valid property for type: {1}", sortPropertyName, typeof(T).Name));
			
			ApplySortCore(property, sortDirection);
		}
		
		protected override void RemoveSortCore()
		{
			ResetItems(sourceListValue);
		}
		
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			this.sortPropertyValue = prop;
			
			// The direction argument chooses the order and is stored as the reported direction.
			string orderByMethodName = direction == ListSortDirection.Ascending ? "OrderBy" : "OrderByDescending";
			string cacheKey = typeof(T).GUID + prop.Name + orderByMethodName;
			
			if(!BindingListView2<T>.cachedOrderByExpressions.ContainsKey(cacheKey))
			{
				CreateOrderByMethod(prop, orderByMethodName, cacheKey);
			}
			
			// Sorting starts from the full source list, or from the visible items while filtered.
			var source = BindingListView2<T>.cachedOrderByExpressions[cacheKey](isFiltered || isFiltering ? this.Items.ToList() : sourceListValue).ToList();
			bool wasFiltered = isFiltered;
			ResetItems(source);
			isFiltered = wasFiltered;
			ResetBindings();
			this.sortDirectionValue = direction;
		}
		
		private void CreateOrderByMethod(PropertyDescriptor prop, string orderByMethodName, string cacheKey)
		{
			// Get the generic Enumerable method called OrderBy or OrderByDescending
			// and make a particular method for this PropertyDescriptor type.
			// Create a lambda expression in the form of p.<PropertyName>

			var sourceExp = Expression.Parameter(typeof(List<T>), "source");
			var lambdaParam = Expression.Parameter(typeof(T), "lambdaParameter");
			
			var propertyInfo = typeof(T).GetProperty(prop.Name);
			var lambdaExp = Expression.Lambda(
				                Expression.MakeMemberAccess(lambdaParam, propertyInfo),
				                lambdaParam
			                );
			
			// Only the two-parameter overloads (source, keySelector) match, so the comparer
			// overloads are excluded and Single finds exactly one.
			var orderByMethodInfo = typeof(Enumerable).GetMethods()
				.Where(a => a.Name == orderByMethodName && a.GetParameters().Length == 2)
				.Single();
			
			// TKey is the descriptor's PropertyType, so it must equal the CLR property's type for
			// the call expression to build.
			orderByMethodInfo = orderByMethodInfo.MakeGenericMethod(typeof(T), prop.PropertyType);
			
			// First parameter is always the source, second is the property access lambda expression
			// within Enumerable.OrderBy<TSource, TKey>.
			var orderByExp = Expression.Call(orderByMethodInfo, sourceExp, lambdaExp);

			// Create the final lambda expresssion in the form: source => source.OrderBy(p => p.<PropertyName>);
			var finalOrderByLambda = Expression.Lambda<Func<List<T>, IEnumerable<T>>>(orderByExp, sourceExp);
			
			BindingListView2<T>.cachedOrderByExpressions.Add(cacheKey, finalOrderByLambda.Compile());
		}
		
		private void ApplyFilter()
		{
		}
		
		public void ApplyAdvancedFilter(IItemFilter<T> filter)
		{
			// Clearing first makes the setter treat the filter as a new value, so the same
			// instance is applied again.
			AdvancedFilter = null;
			AdvancedFilter = filter;
		}
		
		public void ApplyAdvancedFilter(Predicate<T> includeItem)
		{
			if(includeItem == null)
				throw new ArgumentNullException("includeItem", "Item to test against filter(s) cannot be null.");
			
			AdvancedFilter = null;
			AdvancedFilter = BindingListView2<T>.CreateItemFilter(includeItem);
		}
		
		private void ApplyAdvancedFiltering()
		{
			// Filter using more advanced methods that let the user query source object member values.
			
			// Run through each item in the source list and
			// determine if it should be included based on
			// the specified advanced filter value.
			
			var sourceSubset = new List<T>();
			
			foreach(T item in sourceListValue)
			{
				if(advancedFilterValue.Include(item))
					sourceSubset.Add(item);
			}
			
			ClearItems();
			
			// Add back items that pass filtering check.
			if(sourceSubset != null && sourceSubset.Count > 0)
			{
				foreach(var item in sourceSubset)
				{
					base.Add(item);
				}
			}
			
			// Reapply any previous sorting.
			if(!string.IsNullOrEmpty(SortPropertyName))
				ApplySort(SortPropertyName, SortDirection);
		}
		
		public static IItemFilter<T> CreateItemFilter(Predicate<T> predicate)
		{
			if(predicate == null)
				throw new ArgumentNullException("predicate");
			
			return new PredicateFilter<T>(predicate);
		}
		
		public void RemoveAdvancedFilter()
		{
			AdvancedFilter = NoFilter<T>.Instance;
		}
		
		public void RemoveFilter()
		{
			if(filterValue != null)
			{
				ResetItems(sourceListValue);
				filterValue = null;
				isFiltered = false;
			}
		}
		
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			// When no filter is involved, every change copies the visible items into a new source
			// list. From then on, a list passed to the constructor is no longer the source.
			if(!isFiltering && !isFiltered)
			{
				// Refresh the DataSource.
				this.sourceListValue = this.Items.ToList();
			}
			base.OnListChanged(e);
			var handler = ListChanged;
			if(handler != null)
				handler(this, e);
		}
		
		protected override object AddNewCore()
		{
			return base.AddNewCore();	
		}
		
		protected override void RemoveItem(int index)
		{
			T removedItem = base.Items[index];
			base.RemoveItem(index);
			if(this.isFiltered && !isFiltering)
				sourceListValue.Remove(removedItem);
		}
		
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			// The view index is reused as the source index without translation.
			if(this.isFiltered && !isFiltering)
				sourceListValue.Insert(index, item);
		}
	}
}
