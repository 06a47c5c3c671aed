/*
 * Records a Colonna value, a long Coperta value and an array of longs held in ColonneCoprenti,
 * with a comparer that orders records by Coperta. The array is kept by reference, so changes the
 * caller later makes to it show here without any notification.
 */
using System.Collections.Generic;

namespace WheelingSystemsChecker
{
	public class ColonnaCopertaInfo : ColonnaBaseInfo
	{
		public long Coperta
		{
			get
			{
				return this._coperta;
			}
			set
			{
				this._coperta = value;
				base.NotifyPropertyChanged("Coperta");
			}
		}

		public long[] ColonneCoprenti
		{
			get
			{
				return this._colonneCoprenti;
			}
			set
			{
				this._colonneCoprenti = value;
				base.NotifyPropertyChanged("ColonneCoprenti");
			}
		}

		public ColonnaCopertaInfo(long colonna, long coperta, long[] colonneCoprenti)
		{
			base.Colonna = colonna;
			this.Coperta = coperta;
			this.ColonneCoprenti = colonneCoprenti;
		}

		public static IComparer<ColonnaCopertaInfo> CompareByCoperta()
		{
			return new ComparerByCoperta();
		}

		private long _coperta;

		private long[] _colonneCoprenti;

		private class ComparerByCoperta : IComparer<ColonnaCopertaInfo>
		{
			/// <summary>
			/// Nulls sort last and two nulls tie; ColonneCoprenti is ignored when comparing.
			/// </summary>
			public int Compare(ColonnaCopertaInfo x, ColonnaCopertaInfo y)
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
				return x.Coperta.CompareTo(y.Coperta);
			}
		}
	}
}
