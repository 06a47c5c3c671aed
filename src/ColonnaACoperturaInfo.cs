/*
 * Pairs a Colonna value with a long Copre value and supplies a comparer that orders such pairs by
 * Copre. Each Copre set raises PropertyChanged through the base class, even when the value is
 * unchanged.
 */
using System.Collections.Generic;

namespace WheelingSystemsChecker
{
	public class ColonnaACoperturaInfo : ColonnaBaseInfo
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

		public ColonnaACoperturaInfo(long colonna, long copre)
		{
			base.Colonna = colonna;
			this.Copre = copre;
		}

		public static IComparer<ColonnaACoperturaInfo> CompareByCopre()
		{
			return new CompareByCopreClass();
		}

		private long _copre;

		private class CompareByCopreClass : IComparer<ColonnaACoperturaInfo>
		{
			/// <summary>
			/// Null entries sort after every non-null one, and two nulls tie. Otherwise Copre
			/// ascends, so 3 comes before 7.
			/// </summary>
			public int Compare(ColonnaACoperturaInfo x, ColonnaACoperturaInfo y)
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
