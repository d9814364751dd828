/*
 * Holds a set of process-wide tallies: two decimal totals, two strings and many int counters,
 * starting at 0 or "undefined". All of them are public static fields, so every caller and every
 * Kazna instance reads and updates the same values directly. Clear zeroes the numeric fields so a
 * fresh tally can begin, while firsttime and lasttime keep whatever they hold.
 */
namespace ClanTreasury2
{
	internal class Kazna
	{
		/// <summary>
		/// Sets nothing, so an instance gets no separate copy of the counters.
		/// </summary>
		public Kazna()
		{
		}

		/// <summary>
		/// Assigns 0 to each decimal and int field in turn, but does not touch firsttime or
		/// lasttime; callers that want those back at "undefined" must set them separately.
		/// </summary>
		public static void Clear()
		{
			vidanoDT = 0;
			poluchenoDT = 0;
			Letter_in = 0;
			Letter_out = 0;
			pElixir_All_v_kaznu = 0;
			p_vkaznu_FishErsh = 0;
			p_vkaznu_FishPlotva = 0;
			p_vkaznu_FishKaras = 0;
			p_vkaznu_FishKarp = 0;
			p_vkaznu_FishShuka = 0;
			p_vkaznu_FishSom = 0;
			p_vkaznu_FishOsetr = 0;
			pFish_All_v_kaznu = 0;
			pChashka_k = 0;
			pGlotok_k = 0;
			pChel_20_v = 0;
			pChel_40_v = 0;
			pChelSila3_v = 0;
			pChelUdacha5_v = 0;
			pChelLovka3_v = 0;
			pOrk_20_v = 0;
			pOrk_40_v = 0;
			pOrkSila5_v = 0;
			pOrkLovka3_v = 0;
			pOrkUdacha3_v = 0;
			pElf_20_v = 0;
			pElf_40_v = 0;
			pElfSila3_v = 0;
			pElfLovka5_v = 0;
			pElfUdacha3_v = 0;
			pElixir_All_iz_kazni = 0;
			pFishErsh_v = 0;
			pFishPlotva_v = 0;
			pFishKaras_v = 0;
			pFishKarp_v = 0;
			pFishShuka_v = 0;
			pFishSom_v = 0;
			pFishOsetr_v = 0;
			pFish_All_iz_kazni = 0;
			pChashka_v = 0;
			pGlotok_v = 0;
		}

		/// <summary>
		/// These two are decimal rather than int, and Clear resets them to 0 as well.
		/// </summary>
		public static decimal vidanoDT = 0;

		public static decimal poluchenoDT = 0;

		/// <summary>
		/// Starts as "undefined", like lasttime, and is not reset by Clear.
		/// </summary>
		public static string firsttime = "undefined";

		public static string lasttime = "undefined";

		/// <summary>
		/// Each int counter from here on is also zeroed in Clear, so a new counter must be added
		/// there too or it will keep its value across resets.
		/// </summary>
		public static int Letter_in = 0;

		public static int Letter_out = 0;

		public static int pElixir_All_v_kaznu = 0;

		public static int p_vkaznu_FishErsh = 0;

		public static int p_vkaznu_FishPlotva = 0;

		public static int p_vkaznu_FishKaras = 0;

		public static int p_vkaznu_FishKarp = 0;

		public static int p_vkaznu_FishShuka = 0;

		public static int p_vkaznu_FishSom = 0;

		public static int p_vkaznu_FishOsetr = 0;

		public static int pFish_All_v_kaznu = 0;

		public static int pChashka_k = 0;

		public static int pGlotok_k = 0;

		public static int pChel_20_v = 0;

		public static int pChel_40_v = 0;

		public static int pChelSila3_v = 0;

		public static int pChelUdacha5_v = 0;

		public static int pChelLovka3_v = 0;

		public static int pOrk_20_v = 0;

		public static int pOrk_40_v = 0;

		public static int pOrkSila5_v = 0;

		public static int pOrkLovka3_v = 0;

		public static int pOrkUdacha3_v = 0;

		public static int pElf_20_v = 0;

		public static int pElf_40_v = 0;

		public static int pElfSila3_v = 0;

		public static int pElfLovka5_v = 0;

		public static int pElfUdacha3_v = 0;

		public static int pElixir_All_iz_kazni = 0;

		public static int pFishErsh_v = 0;

		public static int pFishPlotva_v = 0;

		public static int pFishKaras_v = 0;

		public static int pFishKarp_v = 0;

		public static int pFishShuka_v = 0;

		public static int pFishSom_v = 0;

		public static int pFishOsetr_v = 0;

		public static int pFish_All_iz_kazni = 0;

		public static int pChashka_v = 0;

		public static int pGlotok_v = 0;
	}
}
