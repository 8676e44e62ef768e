/*
 * Maps a deposit amount to a rate fraction by checking it against fixed half-open bands; proc
 * keeps no state, so each call stands alone.
 */
namespace Zadanie
{
	public class metodi
	{

		/// <summary>
		/// Each band includes its lower bound and excludes its upper one, and no bands overlap, so
		/// at most one branch assigns c; for example, 10000 gives 0.02, not 0.01.
		/// </summary>
		public double proc(double vklad, int vrema)
		{
			double c = 0;

			if (vklad >= 5000 & vklad < 10000)
			{
				c = 0.01;
			}
			if ((vklad >= 10000) & (vklad < 15000))
			{
				c = 0.02;
			}
			if ((vklad >= 15000) & (vklad < 25000))
			{
				c = 0.03;
			}
			if ((vklad >= 25000) & (vklad < 30000))
			{
				c = 0.04;
			}
			if ((vklad >= 30000) & (vklad < 35000))
			{
				c = 0.05;
			}
			if ((vklad >= 35000) & (vklad < 45000))
			{
				c = 0.06;
			}
			if ((vklad >= 45000) & (vklad < 50000))
			{
				c = 0.07;
			}
			if ((vklad >= 50000) & (vklad < 60000))
			{
				c = 0.08;
			}
			if ((vklad >= 60000) & (vklad < 65000))
			{
				c = 0.09;
			}
			if ((vklad >= 65000) & (vklad < 70000))
			{
			 c = 0.1;
			}
			if ((vklad >= 70000) & (vklad < 75000))
			{
				c = 0.11;
			}
			if ((vklad >= 75000) & (vklad < 80000))
			{
				c = 0.12;
			}
			if ((vklad >= 80000) & (vklad < 85000))
			{
				c = 0.13;
			}
			if ((vklad >= 85000) & (vklad < 90000))
			{
				c = 0.14;
			}
			if ((vklad >= 90000) & (vklad < 95000))
			{
				c = 0.15;
			}
			if ((vklad >= 95000) & (vklad < 100000))
			{
				c = 0.16;
			}
			if ((vklad >= 100000) & (vklad < 105000))
			{
				c = 0.17;
			}
			if ((vklad >= 105000) & (vklad < 110000))
			{
				c = 0.18;
			}
			if ((vklad >= 110000) & (vklad < 115000))
			{
				c = 0.19;
			}
			if ((vklad >= 115000) & (vklad < 120000))
			{
				c = 0.2;
			}

			// Amounts below 5000, amounts from 120000 up, and NaN match no band, so c stays 0.
			return c;
		}
	}
}
