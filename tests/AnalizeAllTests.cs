/*
 * Runs AnalizeAll over TestLog.AllKinds, a sample log with many kinds of lines. It checks the line
 * counters, the unhandled lines in Strange_strings, each counter for two members, and Kazna's
 * totals and date range. xUnit makes a new instance for each test, so TestLog.Defaults runs before
 * every test.
 */
using Xunit;

namespace ClanTreasury2.Tests
{
    public class AnalizeAllTests
    {
        public AnalizeAllTests()
        {
            TestLog.Defaults();
        }

        [Fact]
        public void Analize_CountsEveryKindOfLineForMembersAndTreasury()
        {
            using (TestLog.Open(TestLog.AllKinds))
            {
                // 13 lines split as 10 handled plus 3 not handled.
                Assert.Equal(13, AnalizeAll.Str_counter);
                Assert.Equal(10, AnalizeAll.Str_handled);
                Assert.Equal(3, AnalizeAll.Str_nothandled);
                Assert.Equal(TestLog.AllKinds[0] + "\r\n" + TestLog.AllKinds[2] + "\r\n" + TestLog.AllKinds[3] + "\r\n",
                    AnalizeAll.Strange_strings);

                // Indexes follow the sorted list: Arkan before Boris.
                Pers arkan = (Pers)AnalizeAll.PersList[0];
                Assert.Equal("Arkan", arkan.NickName);
                Assert.Equal(1, arkan.pChel_20);
                Assert.Equal(1, arkan.pFishKarp);
                Assert.Equal(1, arkan.p_vkaznu_FishErsh);
                Assert.Equal(1, arkan.p_Orb_Golema);
                Assert.Equal(1000m, arkan.vzyalDT);
                Assert.Equal("11.05.2008", arkan.firsttime);
                // Lines that were not handled don't count as the member's presence.
                Assert.Equal("12.05.2008", arkan.lasttime);

                Pers boris = (Pers)AnalizeAll.PersList[1];
                Assert.Equal("Boris", boris.NickName);
                Assert.Equal(200m, boris.polojilDT);
                Assert.Equal(1, boris.p_izkazni_Pismo);
                Assert.Equal(1, boris.p_vkaznu_Pismo);
                Assert.Equal(1, boris.p_vkaznu_Mebel_Stul);
                Assert.Equal(2, AnalizeAll.PersList.Count);

                // Arkan's vzyalDT of 1000 and Boris's polojilDT of 200 reappear here: the same
                // lines feed both member and Kazna totals.
                Assert.Equal(1000m, Kazna.vidanoDT);
                Assert.Equal(200m, Kazna.poluchenoDT);
                Assert.Equal(1, Kazna.Letter_in);
                Assert.Equal(1, Kazna.Letter_out);
                Assert.Equal(1, Kazna.pChel_20_v);
                Assert.Equal(1, Kazna.pElixir_All_iz_kazni);
                Assert.Equal(1, Kazna.pFishKarp_v);
                Assert.Equal(1, Kazna.pFish_All_iz_kazni);
                Assert.Equal(1, Kazna.p_vkaznu_FishErsh);
                Assert.Equal(2, Kazna.pFish_All_v_kaznu);
                Assert.Equal("11.05.2008", Kazna.firsttime);
                // Kazna's range covers the whole log, later than Arkan's last handled line.
                Assert.Equal("13.05.2008", Kazna.lasttime);
            }
        }
    }
}
