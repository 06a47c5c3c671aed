/*
 * Pairs a Colonna value with a double Peso value and supplies a comparer that sorts by Peso. Each
 * Peso set raises PropertyChanged, even when the value is unchanged.
 */
using System.Collections.Generic;

namespace WheelingSystemsChecker
{
	public class ColonnaAPesoInfo : ColonnaBaseInfo
	{
		public double Peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				this._peso = value;
				base.NotifyPropertyChanged("Peso");
			}
		}

		public ColonnaAPesoInfo(long colonna, double peso)
		{
			base.Colonna = colonna;
			this.Peso = peso;
		}

		public static IComparer<ColonnaAPesoInfo> CompareByPeso()
		{
			return new CompareByPesoClass();
		}

		private double _peso;

		private class CompareByPesoClass : IComparer<ColonnaAPesoInfo>
		{
			/// <summary>
			/// Nulls go last. Otherwise double.CompareTo orders ascending and places NaN before
			/// every number.
			/// </summary>
			public int Compare(ColonnaAPesoInfo x, ColonnaAPesoInfo y)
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
				return x.Peso.CompareTo(y.Peso);
			}
		}
	}
}
