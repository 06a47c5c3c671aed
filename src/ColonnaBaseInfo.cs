/*
 * Shared base of the record types here: stores Colonna as a long and raises PropertyChanged for
 * bound views. It also offers a text form, InStringa, converted through Helper in both directions.
 * Its comparer orders by that text form, not by the number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WheelingSystemsChecker
{
	[Serializable]
	public class ColonnaBaseInfo : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(string info)
		{
			// Copying the delegate to a local before the null test keeps a handler that
			// unsubscribes between the test and the call from causing a null invocation.
			var propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		public long Colonna
		{
			get
			{
				return this._colonna;
			}
			set
			{
				if (value != this._colonna)
				{
				    this._colonna = value;
				    this.NotifyPropertyChanged("Colonna");
				}
			}
		}

		public string InStringa
		{
			get
			{
				// Always rebuilt from _colonna using the global zero-prefix flag, so the stored
				// _inStringa is never returned.
				return Helper.BlockInString(this._colonna, Global.ZeroPrefix);
			}
			set
			{
				// Empty input is ignored, and a repeated string is skipped unless the current text
				// form is empty. Writing _colonna directly bypasses the Colonna setter, so no
				// change is notified.
				if (value != string.Empty && (value != this._inStringa || this.InStringa == string.Empty))
				{
				    this._inStringa = value;
					this._colonna = Helper.BlockFromString(value);
				}
			}
		}

		public static IComparer<ColonnaBaseInfo> CompareByColonnaInStringa()
		{
			return new CompareByColonnaInStringaClass();
		}

		private long _colonna;

		/// <summary>
		/// Excluded from serialization, so it is null after deserialization; it is read only by the
		/// repeat check in the InStringa setter.
		/// </summary>
		[NonSerialized]
		private string _inStringa;

		private class CompareByColonnaInStringaClass : IComparer<ColonnaBaseInfo>
		{
			/// <summary>
			/// Nulls sort last. Otherwise string.CompareTo compares the text forms with
			/// current-culture rules.
			/// </summary>
			public int Compare(ColonnaBaseInfo x, ColonnaBaseInfo y)
			{
				if (x == null && y == null)
				{
					return 0;
				}
				if (x == null)
				{
					return 1;
				}
				if (y == null)
				{
					return -1;
				}
				return x.InStringa.CompareTo(y.InStringa);
			}
		}
	}
}
