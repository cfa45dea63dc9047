using brivodex.br.ge06.utils;
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// One row of a notice's target and action. Integer fields start at int.MinValue so an unset
	/// value is recognisable and sorts before every real key in ascending order.
	/// </summary>
	public class NoticeFmtvTargetData 
	{
		/// <summary>
		/// int.MinValue marks "not read yet". The parameterless constructor leaves it in place.
		/// </summary>
		protected int _terrakey = int.MinValue;
		public int terrakey
		{
			get 
			{
				return _terrakey;
			}
			set 
			{
				_terrakey = value;
			}
		}
		protected int _target = int.MinValue;
		public int target
		{
			get 
			{
				return _target;
			}
			set 
			{
				_target = value;
			}
		}
		protected string _action = null;
		public string action
		{
			get 
			{
				return _action;
			}
			set 
			{
				_action = value;
			}
		}
		public NoticeFmtvTargetData()
		{
			
		}
		public NoticeFmtvTargetData(int __terrakey, int __target, string __action)
		{
			_terrakey = __terrakey;
			_target = __target;
			_action = __action;
		}
		/// <summary>
		/// Registers the sort comparers for this type in GenericComparer.comparersByType under the
		/// full type name. This runs once, before the type is first used.
		/// </summary>
		static NoticeFmtvTargetData()
		{
			

			Hashtable byType = new Hashtable();
			// The key must equal the type's full name, or lookups made by type name will not find
			// these comparers.
			GenericComparer.comparersByType[
				"brivodex.br.ge06.sql.NoticeFmtvTargetData"] = byType;
			
			// An instance is created only to reach the base type's name. The static constructor is
			// already running, so this does not start it again.
			NoticeFmtvTargetData tmpObj = new NoticeFmtvTargetData();
			Hashtable baseCompByType = (Hashtable)GenericComparer.comparersByType[
				tmpObj.GetType().BaseType.FullName];
			// Comparers registered for the base type are copied first. Keys set below then
			// override any base entry with the same name.
			if (baseCompByType != null)
			{
				System.Collections.IDictionaryEnumerator en = baseCompByType.GetEnumerator();
				while (en.MoveNext())
				{
					byType[en.Key] = en.Value;
				}
			}

			// A bare field name and "+name" both mean ascending, and "-name" means descending.
			// Every field needs all three keys so that any of these spellings resolves.
			byType["terrakey"] = new NoticeFmtvTargetData_terrakey_ASC_Comparer();
			byType["+terrakey"] = new NoticeFmtvTargetData_terrakey_ASC_Comparer();
			byType["-terrakey"] = new NoticeFmtvTargetData_terrakey_DESC_Comparer();
			byType["target"] = new NoticeFmtvTargetData_target_ASC_Comparer();
			byType["+target"] = new NoticeFmtvTargetData_target_ASC_Comparer();
			byType["-target"] = new NoticeFmtvTargetData_target_DESC_Comparer();
			byType["action"] = new NoticeFmtvTargetData_action_ASC_Comparer();
			byType["+action"] = new NoticeFmtvTargetData_action_ASC_Comparer();
			byType["-action"] = new NoticeFmtvTargetData_action_DESC_Comparer();

		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_terrakey_ASC_Comparer : IComparer
	{
		/// <summary>
		/// Ascending order by terrakey. An unset key of int.MinValue sorts first.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			return ((NoticeFmtvTargetData)x).terrakey.CompareTo(((NoticeFmtvTargetData)y).terrakey);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_terrakey_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			return -((NoticeFmtvTargetData)x).terrakey.CompareTo(((NoticeFmtvTargetData)y).terrakey);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_target_ASC_Comparer : IComparer
	{
		/// <summary>
		/// Ascending order by target, using plain int comparison.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			return ((NoticeFmtvTargetData)x).target.CompareTo(((NoticeFmtvTargetData)y).target);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_target_DESC_Comparer : IComparer
	{
		public int Compare(Object x, Object y)
		{
			return -((NoticeFmtvTargetData)x).target.CompareTo(((NoticeFmtvTargetData)y).target);
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_action_ASC_Comparer : IComparer
	{
		/// <summary>
		/// Ascending order by action, with nulls first. The consumer always sets action, so null
		/// appears only on objects built another way.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvTargetData xCasted = (NoticeFmtvTargetData)x;
			NoticeFmtvTargetData yCasted = (NoticeFmtvTargetData)y;
			if (xCasted.action == null && yCasted.action == null) {
				return  0;
			}
			if (xCasted.action == null) {
				return -1;
			}
			if (yCasted.action == null) {
				return  1;
			}
			return xCasted.action.CompareTo(yCasted.action);
			
		}
	}
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// </summary>	
	public class NoticeFmtvTargetData_action_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Descending order by action, with nulls last.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			NoticeFmtvTargetData xCasted = (NoticeFmtvTargetData)x;
			NoticeFmtvTargetData yCasted = (NoticeFmtvTargetData)y;
			if (xCasted.action == null && yCasted.action == null) {
				return  0;
			}
			if (xCasted.action == null) {
				return  1;
			}
			if (yCasted.action == null) {
				return -1;
			}
			return -xCasted.action.CompareTo(yCasted.action);
			
		}
	}
}
