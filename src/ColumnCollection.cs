/*
 * Holds the Column objects of a grid as a typed IList over an ArrayList. Every add, set or removal
 * goes through the virtual Insert, UpdateAt and RemoveAt. A subclass overriding those three
 * therefore sees each change, including the one-at-a-time removals done by Clear, CopyFrom and
 * Set. The object-typed IList members cast to Column, so passing any other type throws
 * InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

namespace JalmeTro.ClubAccounting.JALVEFEN 
{
	public class ColumnCollection : IList 
	{
		private readonly IList _impl;

		public ColumnCollection() 
		{
			_impl = new ArrayList();
		}

		#region ICollection

		public void CopyTo(Array array, int index) 
		{
			_impl.CopyTo(array, index);
		}

		public void CopyFrom(ICollection list) 
		{
			// Copying from itself would clear the source before reading it, so that case does
			// nothing.
			if (list != this) 
			{
				while (Count > 0) 
				{
					RemoveAt(Count-1);
				}

				foreach (Column column in list) 
				{
					Add(column);
				}
			}
		}

		public void AddRange(ICollection list) 
		{
			foreach (Column column in list) 
			{
				Add(column);
			}
		}

		public void AddRange(Column[] array) 
		{
			AddRange((ICollection)array);
		}

		#endregion ICollection

		#region IList

		public Column this[int index] 
		{
			get 
			{
				return (Column) _impl[index];
			}

			set 
			{
				// Writing at index Count appends through Insert; any other index replaces through
				// UpdateAt, and the underlying list rejects an index past Count.
				if (index == Count) 
				{
					Insert(index, value);
				} 
				else 
				{
					UpdateAt(index, value);
				}
			}
		}

		protected virtual void UpdateAt(int index, Column value) 
		{
			_impl[index] = value;
		}

		object IList.this[int index] 
		{
			get 
			{
				return this[index];
			}

			set 
			{
				this[index] = (Column) value;
			}
		}

		public int Count 
		{
			get 
			{
				return _impl.Count;
			}
		}

		public bool IsSynchronized 
		{
			get 
			{
				return _impl.IsSynchronized;
			}
		}

		public object SyncRoot 
		{
			get 
			{
				return _impl.SyncRoot;
			}
		}


		public IEnumerator GetEnumerator() 
		{
			return _impl.GetEnumerator();
		}

		public int Add(Column value) 
		{
			// The new column's index is the old count, for example 3 when three columns are
			// already present.
			int retval = Count;
			Insert(retval, value);
			return retval;
		}

		int IList.Add(object value) 
		{
			return Add((Column) value);
		}

		public void Clear() 
		{
			// Removing from the end one at a time lets a RemoveAt override run for every column.
			while (Count > 0) 
			{
				RemoveAt(Count-1);
			}
		}

		public bool Contains(Column value) 
		{
			return _impl.Contains(value);
		}

		bool IList.Contains(object value) 
		{
			return Contains((Column)value);
		}

		public int IndexOf(Column value) 
		{
			return _impl.IndexOf(value);
		}

		int IList.IndexOf(object value) 
		{
			return IndexOf((Column)value);
		}

		public virtual void Insert(int index, Column value) 
		{
			_impl.Insert(index, value);
		}

		void IList.Insert(int index, object value) 
		{
			Insert(index, (Column)value);
		}

		public bool IsFixedSize 
		{
			get 
			{
				return _impl.IsFixedSize;
			}
		}

		public bool IsReadOnly 
		{
			get 
			{
				return _impl.IsReadOnly;
			}
		}

		public void Remove(Column value) 
		{
			// A column not in the list makes IndexOf return -1, which RemoveAt rejects with an
			// exception.
			RemoveAt(IndexOf(value));
		}

		void IList.Remove(object value) 
		{
			Remove((Column)value);
		}

		public virtual void RemoveAt(int index) 
		{
			_impl.RemoveAt(index);
		}

		public void Set(ICollection collection) 
		{
			Clear();
			foreach (Column column in collection) 
			{
				Add(column);
			}
		}

		public void Set(Column[] array) 
		{
			Clear();
			foreach (Column column in array) 
			{
				Add(column);
			}
		}


		#endregion IList
	
	}
}
