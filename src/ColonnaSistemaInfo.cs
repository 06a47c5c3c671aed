/*
 * Serializable entry of a system: a Guid, the Colonna value and a Bloccata flag, with a comparer
 * that sorts entries numerically by Colonna. The parameterless constructor leaves the Guid empty,
 * Colonna at zero and Bloccata false.
 */
using System;
using System.Collections.Generic;

namespace WheelingSystemsChecker
{
	[Serializable]
	public class ColonnaSistemaInfo : ColonnaBaseInfo
	{
		public Guid ColGuid
		{
			get
			{
				return this._colGuid;
			}
			set
			{
				this._colGuid = value;
				base.NotifyPropertyChanged("ColGuid");
			}
		}

		public bool Bloccata
		{
			get
			{
				return this._bloccata;
			}
			set
			{
				// Notifies only on a real change, unlike ColGuid, which notifies on every set.
				if (value != this._bloccata)
				{
				    this._bloccata = value;
				    this.NotifyPropertyChanged("Bloccata");
				}
			}
		}

		public ColonnaSistemaInfo(Guid colGuid, long colonna, bool bloccata)
		{
			this.ColGuid = colGuid;
			base.Colonna = colonna;
			this.Bloccata = bloccata;
		}

		public ColonnaSistemaInfo()
		{ }

		public static IComparer<ColonnaSistemaInfo> CompareByColonna()
		{
			return new CompareByColonnaClass();
		}

		private Guid _colGuid;

		private bool _bloccata;

		private class CompareByColonnaClass : IComparer<ColonnaSistemaInfo>
		{
			/// <summary>
			/// Nulls sort last. This compares the numeric Colonna, whereas the base comparer
			/// compares the text forms.
			/// </summary>
			public int Compare(ColonnaSistemaInfo x, ColonnaSistemaInfo y)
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
				return x.Colonna.CompareTo(y.Colonna);
			}
		}
	}
}
