// Stand-in for the Boo runtime (Boo.Lang.dll) that Unity 4 ships: the generator
// base classes that compiled Boo/UnityScript coroutines derive from, and Hash.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		protected int _state;

		public T Current { get { return _current; } }

		object IEnumerator.Current { get { return _current; } }

		public abstract bool MoveNext();

		public void Reset()
		{
			_state = 0;
		}

		public virtual void Dispose()
		{
		}

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			return Yield(state, default(T));
		}
	}

	public class Hash : Hashtable
	{
	}
}

namespace UnityScript.Lang
{
	// Stand-in for UnityScript's dynamic Array (UnityScript.Lang.dll).
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		/// <summary>
		/// Read-only in this stub; UnityScript's Array also lets an index be assigned.
		/// </summary>
		public object this[int index] { get { return items[index]; } }

		public void Add(object value)
		{
			items.Add(value);
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
