/*
 * Holds a Colonna value, a long Copre value and an ErrorMessage string, with a comparer that
 * orders entries by Copre. The constructor sets Colonna through the base setter, which notifies
 * only on a change. Copre and ErrorMessage notify on every set.
 */
using System.Collections.Generic;

namespace WheelingSystemsChecker
{
	public class ColonnaAnalisiInfo : ColonnaBaseInfo
	{
		public long Copre
		{
			get
			{
				return this._copre;
			}
			set
			{
				this._copre = value;
				base.NotifyPropertyChanged("Copre");
			}
		}

		public string ErrorMessage
		{
			get
			{
				return this._errorMessage;
			}
			set
			{
				this._errorMessage = value;
				base.NotifyPropertyChanged("ErrorMessage");
			}
		}

		public ColonnaAnalisiInfo(long colonna, long copre, string errorMessage)
		{
			base.Colonna = colonna;
			this.Copre = copre;
			this.ErrorMessage = errorMessage;
		}

		public static IComparer<ColonnaAnalisiInfo> CompareByCopre()
		{
			return new CompareByCopreClass();
		}

		private long _copre;

		private string _errorMessage;

		private class CompareByCopreClass : IComparer<ColonnaAnalisiInfo>
		{
			/// <summary>
			/// Nulls sort last and two nulls tie; ErrorMessage plays no part in the ordering.
			/// </summary>
			public int Compare(ColonnaAnalisiInfo x, ColonnaAnalisiInfo y)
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
				return x.Copre.CompareTo(y.Copre);
			}
		}
	}
}
