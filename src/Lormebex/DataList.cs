/*
 * A list of modules of a single type, indexed from 1, where each new entry is created from Type
 * and given the list's parent.
 */
using System;
using System.Collections.Generic;

namespace Lormebex
{
	/// <summary>
	/// Lista modułów jednego typu, liczona od 1.
	/// </summary>
	public class DataList
	{
		public readonly Type Type;
		AbstractDataModule parent;
		List<AbstractDataModule> items = new List<AbstractDataModule>();
		
		public DataList(Type type, int count, AbstractDataModule parent)
		{
			Type = type;
			this.parent = parent;
			for (int i = 0; i < count; i++) Add();
		}
		
		public int Count
		{
			get { return items.Count; }
		}
		
		/// <summary>
		/// Position i maps to i - 1; 0 or Count + 1 throws ArgumentOutOfRangeException.
		/// </summary>
		public AbstractDataModule this[int i]
		{
			get { return items[i - 1]; }
		}
		
		public void Add()
		{
			// Type needs a parameterless constructor and must derive from AbstractDataModule,
			// otherwise the cast fails.
			AbstractDataModule d = (AbstractDataModule) Activator.CreateInstance(Type);
			d.Parent = parent;
			items.Add(d);
		}
		
		public void RemoveAt(int i)
		{
			items.RemoveAt(i - 1);
		}
	}
}
