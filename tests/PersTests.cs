/*
 * Checks Pers debt sums with fields set by hand at default prices. The test sets
 * Nalog.NalogZaPeredachuDT to 5, so the transfer tax is known.
 */
using Xunit;

namespace ClanTreasury2.Tests
{
    public class PersTests
    {
        public PersTests()
        {
            TestLog.Defaults();
        }

        [Fact]
        public void DolgSummary_AddsPricesAndTaxesAndSubtractsCredits()
        {
            Nalog.NalogZaPeredachuDT = 5;
            Pers pers = new Pers("Arkan");
            pers.vzyalDT = 200;
            pers.polojilDT = 100;
            pers.pChel_40 = 2;            // 2 * (1.9 + 0.12)
            pers.pFishOsetr = 1;          // 34 + 0.6
            pers.pChelSila3 = 1;          // 5 + 1.44
            pers.pGlotok = 1;             // 4.6 + 0.12
            pers.p_Orb_Xaosa = 1;         // tax 15 only
            pers.p_vkaznu_FishKarp = 2;   // credit 2 * 0.5
            pers.p_vkaznu_Mebel_Stol = 1; // credit 5

            // 4.04 + 34.6 + 6.44 + 4.72 + 15 = 64.8, less the credits 1 + 5 = 58.8.
            Assert.Equal(58.8m, pers.Dolg_Summary_bez_kazni);
            // 200 taken + 15% + 5% for the transfer, 100 put in.
            Assert.Equal(200m + 30m + 10m + 58.8m - 100m, pers.Dolg_Summary);

            // A member who put in more than took: the treasury owes them.
            Pers boris = new Pers("Boris");
            boris.polojilDT = 50;
            boris.p_vkaznu_Mebel_Lavka = 1;
            // -50 for the money put in; the remaining -2.5 is the lavka credit at default prices.
            Assert.Equal(-52.5m, boris.Dolg_Summary);
        }
    }
}
