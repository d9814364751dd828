/*
 * Keeps per-nickname counters of items and amounts and turns them into money totals using two
 * static tables, Price and Nalog. Pers holds the counters as public fields. Its boolean properties
 * report whether any counter in a group is positive. Its decimal properties multiply each counter
 * by the matching static rate and add the products. Dolg_Summary and Dolg_Summary_bez_kazni
 * combine those partial sums and subtract the p_vkaznu groups and polojilDT. Every Price and Nalog
 * field is zero until assigned, so they must be filled before totals are read. Benchmark
 * separately measures wall-clock time between a Start and a Stop call.
 */
using System;

namespace ClanTreasury2
{
    /// <summary>
    /// No result is cached: every derived property recomputes from the current counters and the
    /// current Price and Nalog statics on each read, so changing a rate changes all totals at once.
    /// </summary>
    class Pers : IComparable
    {
        /// <summary>
        /// Written only by the NickName setter, which the constructor calls, and read by CompareTo
        /// for ordering.
        /// </summary>
        private string pNickName;
        /// <summary>
        /// Counters start at zero and nothing here rejects negative values; a negative count makes
        /// its group flag false but still lowers the matching sums.
        /// </summary>
        public int pChel_20;
        public int pChel_40;
        public int pChelSila3;
        public int pChelUdacha5;
        public int pChelLovka3;
        public int pOrk_20;
        public int pOrk_40;
        public int pOrkSila5;
        public int pOrkLovka3;
        public int pOrkUdacha3;
        public int pElf_20;
        public int pElf_40;
        public int pElfSila3;
        public int pElfLovka5;
        public int pElfUdacha3;
        public int pChashka;
        public int pGlotok;
        public int pFishErsh;
        public int pFishPlotva;
        public int pFishKaras;
        public int pFishKarp;
        public int pFishShuka;
        public int pFishSom;
        public int pFishOsetr;
        /// <summary>
        /// The p_vkaznu fish and furniture counters only ever appear with a minus sign in the
        /// summary totals.
        /// </summary>
        public int p_vkaznu_FishErsh;
        public int p_vkaznu_FishPlotva;
        public int p_vkaznu_FishKaras;
        public int p_vkaznu_FishKarp;
        public int p_vkaznu_FishShuka;
        public int p_vkaznu_FishSom;
        public int p_vkaznu_FishOsetr;
        /// <summary>
        /// Declared decimal rather than int, so fractional amounts are kept; vzyalDT feeds three
        /// terms of Dolg_Summary, while polojilDT is subtracted once.
        /// </summary>
        public decimal vzyalDT;
        public decimal polojilDT;
        public int p_vkaznu_Mebel_Stol;
        public int p_vkaznu_Mebel_Krovat;
        public int p_vkaznu_Mebel_Kreslo;
        public int p_vkaznu_Mebel_Stul;
        public int p_vkaznu_Mebel_Lavka;
        /// <summary>
        /// Both Pismo counters are read only by Pers_Peredeval_Pisma and take part in no sum.
        /// </summary>
        public int p_vkaznu_Pismo;
        public int p_izkazni_Pismo;
        /// <summary>
        /// Orb counters are priced only through Nalog.NalogOrb* fields; Price has no orb entries.
        /// </summary>
        public int p_Orb_Golema;
        public int p_Orb_Zmei;
        public int p_Orb_Kislotnika;
        public int p_Orb_Leprekona;
        public int p_Orb_Poryadka;
        public int p_Orb_Prirody;
        public int p_Orb_Ravnovesia;
        public int p_Orb_Razuma;
        public int p_Orb_Xaosa;
        public int p_Orb_Chuvstv;

        #region [ Свойства ]
        public string NickName
        {
            get
            {
                return pNickName;
            }
            // Trims before storing, and a name that is empty or only whitespace becomes
            // "undefined"; for example "  abc " is stored as "abc". A null Name throws
            // NullReferenceException from Trim.
            private set
            {
                if( value.Trim( ) != "" )
                {
                    pNickName = value.Trim( );
                }
                else
                {
                    pNickName = "undefined";
                }
            }
        }
        /// <summary>
        /// Both start as "undefined" and are neither read nor written by any member of this class.
        /// </summary>
        public string firsttime = "undefined";
        public string lasttime = "undefined";

        public Pers( string Name )
        {
            NickName = Name;
        }

        /// <summary>
        /// Each Pers_* flag checks only its own group with strict greater-than, so a group of all
        /// zeros or negatives gives false.
        /// </summary>
        public bool Pers_Bral_Ustalki
        {
            get
            {
                if( ( pChel_20 > 0 ) || ( pChel_40 > 0 ) || ( pOrk_20 > 0 ) || ( pOrk_40 > 0 ) || ( pElf_20 > 0 ) || ( pElf_40 > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Bral_StatovieElki
        {
            get
            {
                if( ( pChelSila3 > 0 ) || ( pChelUdacha5 > 0 ) || ( pChelLovka3 > 0 ) || ( pOrkSila5 > 0 ) || ( pOrkLovka3 > 0 ) || ( pOrkUdacha3 > 0 ) || ( pElfSila3 > 0 ) || ( pElfLovka5 > 0 ) || ( pElfUdacha3 > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Bral_Chashki
        {
            get
            {
                if( ( pChashka > 0 ) || ( pGlotok > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Bral_Ribu
        {
            get
            {
                if( ( pFishErsh > 0 ) || ( pFishPlotva > 0 ) || ( pFishKaras > 0 ) || ( pFishKarp > 0 ) || ( pFishShuka > 0 ) || ( pFishSom > 0 ) || ( pFishOsetr > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Lozhil_Ribu_v_Kaznu
        {
            get
            {
                if( ( p_vkaznu_FishErsh > 0 ) || ( p_vkaznu_FishPlotva > 0 ) || ( p_vkaznu_FishKaras > 0 ) || ( p_vkaznu_FishKarp > 0 ) || ( p_vkaznu_FishShuka > 0 ) || ( p_vkaznu_FishSom > 0 ) || ( p_vkaznu_FishOsetr > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Either a positive vzyalDT or a positive polojilDT sets the flag, even when they cancel
        /// in Dolg_Summary.
        /// </summary>
        public bool Pers_Perevodil_DT
        {
            get
            {
                if( ( vzyalDT > 0 ) || ( polojilDT > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Lozhil_Mebel_v_Kaznu
        {
            get
            {
                if( ( p_vkaznu_Mebel_Stol > 0 ) || ( p_vkaznu_Mebel_Krovat > 0 ) || ( p_vkaznu_Mebel_Kreslo > 0 ) || ( p_vkaznu_Mebel_Stul > 0 ) || ( p_vkaznu_Mebel_Lavka > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Peredeval_Pisma
        {
            get
            {
                if( ( p_vkaznu_Pismo > 0 ) || ( p_izkazni_Pismo > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        public bool Pers_Bral_Orbi
        {
            get
            {
                if( ( p_Orb_Golema > 0 ) || ( p_Orb_Zmei > 0 ) || ( p_Orb_Kislotnika > 0 ) || ( p_Orb_Leprekona > 0 ) ||
                    ( p_Orb_Chuvstv > 0 ) || ( p_Orb_Poryadka > 0 ) || ( p_Orb_Prirody > 0 ) || ( p_Orb_Ravnovesia > 0 ) ||
                    ( p_Orb_Razuma > 0 ) || ( p_Orb_Xaosa > 0 ) )
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Worked example: pChel_20 = 3 with PriceChel_20 = 1.5 and every other count zero gives
        /// 4.5.
        /// </summary>
        public decimal Dolg_za_Ustalki
        {
            get
            {
                // Each count becomes a decimal before multiplying, so the products and sums are
                // exact decimal arithmetic. Values too large for decimal throw OverflowException
                // rather than wrapping.
                return pChel_20 * Price.PriceChel_20 + pChel_40 * Price.PriceChel_40 +
                          pOrk_20 * Price.PriceOrk_20 + pOrk_40 * Price.PriceOrk_40 +
                          pElf_20 * Price.PriceElf_20 + pElf_40 * Price.PriceElf_40;
            }
        }
        public decimal Dolg_za_StatovieElki
        {
            get
            {
                return pChelSila3 * Price.PriceChelSila3 + pChelLovka3 * Price.PriceChelLovka3 + pChelUdacha5 * Price.PriceChelUdacha5 +
                          pOrkSila5 * Price.PriceOrkSila5 + pOrkLovka3 * Price.PriceOrkLovka3 + pOrkUdacha3 * Price.PriceOrkUdacha3 +
                          pElfSila3 * Price.PriceElfSila3 + pElfLovka5 * Price.PriceElfLovka5 + pElfUdacha3 * Price.PriceElfUdacha3;
            }
        }
        public decimal Dolg_za_Chashki
        {
            get
            {
                return pChashka * Price.PriceChashka + pGlotok * Price.PriceGlotok;
            }
        }
        public decimal Dolg_za_Ribu
        {
            get
            {
                return pFishErsh * Price.PriceFishErsh + pFishPlotva * Price.PriceFishPlotva +
                            pFishKaras * Price.PriceFishKaras + pFishKarp * Price.PriceFishKarp +
                            pFishShuka * Price.PriceFishShuka + pFishSom * Price.PriceFishSom + pFishOsetr * Price.PriceFishOsetr;
            }
        }
        /// <summary>
        /// Uses the same Price fish rates as Dolg_za_Ribu but with no Nalog term. Taking 2 Ersh and
        /// putting 2 back cancels the price part in Dolg_Summary, yet 2 × NalogFishErsh from
        /// Nalog_za_Ribu remains.
        /// </summary>
        public decimal Dolg_za_Vozvrashennuyu_Ribu
        {
            get
            {
                return p_vkaznu_FishErsh * Price.PriceFishErsh + p_vkaznu_FishPlotva * Price.PriceFishPlotva +
                  p_vkaznu_FishKaras * Price.PriceFishKaras + p_vkaznu_FishKarp * Price.PriceFishKarp +
                  p_vkaznu_FishShuka * Price.PriceFishShuka + p_vkaznu_FishSom * Price.PriceFishSom + p_vkaznu_FishOsetr * Price.PriceFishOsetr;
            }
        }
        /// <summary>
        /// Returns vzyalDT unchanged, with no rate applied; the DT taxes come from Nalog_za_DT and
        /// Nalog_za_PeredachuDT.
        /// </summary>
        public decimal Dolg_za_DT
        {
            get
            {
                return this.vzyalDT;
            }
        }
        /// <summary>
        /// Has no taken-side counterpart and no Nalog term, so furniture can only lower the totals.
        /// </summary>
        public decimal Dolg_za_Vozvrashennuyu_Mebel
        {
            get
            {
                return p_vkaznu_Mebel_Stol * Price.PriceMebel_Stol + p_vkaznu_Mebel_Krovat * Price.PriceMebel_Krovat +
                            p_vkaznu_Mebel_Kreslo * Price.PriceMebel_Kreslo + p_vkaznu_Mebel_Stul * Price.PriceMebel_Stul +
                            p_vkaznu_Mebel_Lavka * Price.PriceMebel_Lavka;
            }
        }
        /// <summary>
        /// Multiplies by Nalog rates, not Price, and orbs have no separate Nalog_za_ property, so
        /// this is their whole charge.
        /// </summary>
        public decimal Dolg_za_Orbi
        {
            get
            {
                return p_Orb_Golema * Nalog.NalogOrbGolema + p_Orb_Zmei * Nalog.NalogOrbZmei +
                                        p_Orb_Kislotnika * Nalog.NalogOrbKislotnika + p_Orb_Leprekona * Nalog.NalogOrbLeprekona +
                                        p_Orb_Chuvstv * Nalog.NalogOrbChuvstv + p_Orb_Poryadka * Nalog.NalogOrbPoryadka +
                                        p_Orb_Prirody * Nalog.NalogOrbPrirody + p_Orb_Ravnovesia * Nalog.NalogOrbRavnovesia +
                                        p_Orb_Razuma * Nalog.NalogOrbRazuma + p_Orb_Xaosa * Nalog.NalogOrbXaosa;
            }
        }
        /// <summary>
        /// Worked example: vzyalDT = 100, NalogDT = 5, NalogZaPeredachuDT = 1, polojilDT = 30,
        /// everything else zero gives 100 + 5 + 1 − 30 = 76. The result goes negative when the
        /// subtracted terms exceed the rest.
        /// </summary>
        public decimal Dolg_Summary
        {
            get
            {
                return this.Dolg_za_DT + this.Nalog_za_DT + this.Nalog_za_PeredachuDT + this.Dolg_za_Ustalki + this.Nalog_za_Ustalki + this.Dolg_za_Ribu + this.Nalog_za_Ribu + this.Dolg_za_StatovieElki + this.Nalog_za_StatovieElki + this.Dolg_za_Chashki + this.Nalog_za_Chashki + this.Dolg_za_Orbi - this.Dolg_za_Vozvrashennuyu_Ribu - this.Dolg_za_Vozvrashennuyu_Mebel - this.polojilDT;
            }
        }
        /// <summary>
        /// The same sum as Dolg_Summary minus every DT term: vzyalDT, its two taxes and polojilDT
        /// are all left out.
        /// </summary>
        public decimal Dolg_Summary_bez_kazni
        {
            get
            {
                return this.Dolg_za_Ustalki + this.Nalog_za_Ustalki + this.Dolg_za_Ribu + this.Nalog_za_Ribu + this.Dolg_za_StatovieElki + this.Nalog_za_StatovieElki + this.Dolg_za_Chashki + this.Nalog_za_Chashki + this.Dolg_za_Orbi - this.Dolg_za_Vozvrashennuyu_Ribu - this.Dolg_za_Vozvrashennuyu_Mebel;
            }
        }
        /// <summary>
        /// Per-unit amounts added on top of Dolg_za_Ustalki in both summaries, using the same six
        /// counters.
        /// </summary>
        public decimal Nalog_za_Ustalki
        {
            get
            {
                return pChel_20 * Nalog.NalogChel_20 + pChel_40 * Nalog.NalogChel_40 +
                          pOrk_20 * Nalog.NalogOrk_20 + pOrk_40 * Nalog.NalogOrk_40 +
                          pElf_20 * Nalog.NalogElf_20 + pElf_40 * Nalog.NalogElf_40;
            }
        }
        public decimal Nalog_za_StatovieElki
        {
            get
            {
                return pChelSila3 * Nalog.NalogChelSila3 + pChelLovka3 * Nalog.NalogChelLovka3 + pChelUdacha5 * Nalog.NalogChelUdacha5 +
                              pOrkSila5 * Nalog.NalogOrkSila5 + pOrkLovka3 * Nalog.NalogOrkLovka3 + pOrkUdacha3 * Nalog.NalogOrkUdacha3 +
                              pElfSila3 * Nalog.NalogElfSila3 + pElfLovka5 * Nalog.NalogElfLovka5 + pElfUdacha3 * Nalog.NalogElfUdacha3;
            }
        }
        public decimal Nalog_za_Chashki
        {
            get
            {
                return pChashka * Nalog.NalogChashka + pGlotok * Nalog.NalogGlotok;
            }
        }
        /// <summary>
        /// Charged on taken fish only; fish put back reduce the price part through
        /// Dolg_za_Vozvrashennuyu_Ribu but never this tax.
        /// </summary>
        public decimal Nalog_za_Ribu
        {
            get
            {
                return pFishErsh * Nalog.NalogFishErsh + pFishPlotva * Nalog.NalogFishPlotva +
                          pFishKaras * Nalog.NalogFishKaras + pFishKarp * Nalog.NalogFishKarp +
                          pFishShuka * Nalog.NalogFishShuka + pFishSom * Nalog.NalogFishSom + pFishOsetr * Nalog.NalogFishOsetr;
            }
        }
        /// <summary>
        /// NalogDT is a percentage, so it is divided by 100 first: NalogDT = 5 becomes 0.05, and
        /// vzyalDT = 200 yields 10. polojilDT is not taxed.
        /// </summary>
        public decimal Nalog_za_DT
        {
            get
            {
                return ( this.vzyalDT * ( Nalog.NalogDT / 100 ) );
            }
        }
        /// <summary>
        /// Same formula as Nalog_za_DT with NalogZaPeredachuDT, and both are added in Dolg_Summary,
        /// so their percentages stack: 5 and 1 on 200 give 12.
        /// </summary>
        public decimal Nalog_za_PeredachuDT
        {
            get
            {
                return ( this.vzyalDT * ( Nalog.NalogZaPeredachuDT / 100 ) );
            }
        }
        #endregion
        //IComparable Members
        public int CompareTo( object obj )
        {
            // A non-Pers argument throws InvalidCastException, and a null one throws
            // NullReferenceException on the next line.
            Pers ip2 = (Pers)obj;
            // string.Compare with two arguments is culture-sensitive and case-sensitive, so
            // sorting order follows the current culture.
            return string.Compare( this.NickName, ip2.NickName );
        }
	}

    /// <summary>
    /// All state is static, so only one measurement is held at a time and a second Start overwrites
    /// the first.
    /// </summary>
    class Benchmark
    {
        /// <summary>
        /// Holds the last interval set by Stop; reset to zero by Start.
        /// </summary>
        private static TimeSpan time;
        private static DateTime start;

        public static string Time
        {
            get
            {
                // Only the Seconds and Milliseconds components are shown, so 1 min 5.25 s reads
                // "5.250". Milliseconds are padded to three digits, so 1 s 7 ms reads "1.007"
                // rather than "1.7".
                return time.Seconds.ToString( ) + "." + time.Milliseconds.ToString( "D3" );
            }
        }

        public static void Start( )
        {
            time = new TimeSpan( );
            // DateTime.Now is the local clock, so a clock adjustment between Start and Stop
            // changes the measured interval.
            start = DateTime.Now;
        }
        public static void Stop( )
        {
            // Must follow Start; otherwise start is still DateTime's default and the interval
            // spans from that value.
            DateTime end = DateTime.Now;
            time = ( end - start );
        }
    }
    /// <summary>
    /// Each field is a per-unit rate multiplied by an int counter in Pers; all are zero until
    /// assigned, making every price term zero.
    /// </summary>
    class Price
    {
        //Цена Чел по 20
        public static decimal PriceChel_20;
        //Цена Чел по 40
        public static decimal PriceChel_40;
        //Цена Чел за 3 на силу
        public static decimal PriceChelSila3;
        //Цена Чел за 5 на удачу
        public static decimal PriceChelUdacha5;
        //Цена Чел за 3 на ловкость
        public static decimal PriceChelLovka3;
        //Цена Орк по 20
        public static decimal PriceOrk_20;
        //Цена Орк по 40
        public static decimal PriceOrk_40;
        //Цена Орк за 5 на силу
        public static decimal PriceOrkSila5;
        //Цена Орк за 3 на ловкость
        public static decimal PriceOrkLovka3;
        //Цена Орк за 3 на удачу
        public static decimal PriceOrkUdacha3;
        //Цена Эльф по 20
        public static decimal PriceElf_20;
        //Цена Эльф по 40
        public static decimal PriceElf_40;
        //Цена Эльф за 3 на силу
        public static decimal PriceElfSila3;
        //Цена Эльф за 5 на ловкость
        public static decimal PriceElfLovka5;
        //Цена Эльф за 3 на удачу
        public static decimal PriceElfUdacha3;
        //Цена ЕРШ
        public static decimal PriceFishErsh;
        //Цена Плотва
        public static decimal PriceFishPlotva;
        //Цена Карась
        public static decimal PriceFishKaras;
        //Цена Карп
        public static decimal PriceFishKarp;
        //Цена Щука
        public static decimal PriceFishShuka;
        //Цена Сом
        public static decimal PriceFishSom;
        //Цена Осетр
        public static decimal PriceFishOsetr;
        //Цена Чашка Зелий
        public static decimal PriceChashka;
        //Цена Глоток Зелья
        public static decimal PriceGlotok;
        //Цена возврата Мебели
        public static decimal PriceMebel_Stol;
        /// <summary>
        /// The furniture rates are read only by Dolg_za_Vozvrashennuyu_Mebel, so raising them
        /// lowers both summaries.
        /// </summary>
        public static decimal PriceMebel_Krovat;
        public static decimal PriceMebel_Kreslo;
        public static decimal PriceMebel_Stul;
        public static decimal PriceMebel_Lavka;
    }
    /// <summary>
    /// The first two fields are percentages divided by 100 in Pers. The rest are per-unit amounts
    /// multiplied by counters, like Price.
    /// </summary>
    class Nalog
    {
        //Налог на ДТ, в процентах
        public static decimal NalogDT;
        //Налог за передачу ДТ, в процентах
        public static decimal NalogZaPeredachuDT;
        //Налог Чел по 20
        public static decimal NalogChel_20;
        //Налог Чел по 40
        public static decimal NalogChel_40;
        //Налог Чел за 3 на силу
        public static decimal NalogChelSila3;
        //Налог Чел за 5 на удачу
        public static decimal NalogChelUdacha5;
        //Налог Чел за 3 на ловкость
        public static decimal NalogChelLovka3;
        //Налог Орк по 20
        public static decimal NalogOrk_20;
        //Налог Орк по 40
        public static decimal NalogOrk_40;
        //Налог Орк за 5 на силу
        public static decimal NalogOrkSila5;
        //Налог Орк за 3 на ловкость
        public static decimal NalogOrkLovka3;
        //Налог Орк за 3 на удачу
        public static decimal NalogOrkUdacha3;
        //Налог Эльф по 20
        public static decimal NalogElf_20;
        //Налог Эльф по 40
        public static decimal NalogElf_40;
        //Налог Эльф за 3 на силу
        public static decimal NalogElfSila3;
        //Налог Эльф за 5 на ловкость
        public static decimal NalogElfLovka5;
        //Налог Эльф за 3 на удачу
        public static decimal NalogElfUdacha3;
        //Налог ЕРШ
        public static decimal NalogFishErsh;
        //Налог Плотва
        public static decimal NalogFishPlotva;
        //Налог Карась
        public static decimal NalogFishKaras;
        //Налог Карп
        public static decimal NalogFishKarp;
        //Налог Щука
        public static decimal NalogFishShuka;
        //Налог Сом
        public static decimal NalogFishSom;
        //Налог Осетр
        public static decimal NalogFishOsetr;
        //Налог Чашка Зелий
        public static decimal NalogChashka;
        //Налог Глоток Зелья
        public static decimal NalogGlotok;
        //Налог за орбы
        public static decimal NalogOrbGolema;
        /// <summary>
        /// The orb rates are the only orb charge and feed Dolg_za_Orbi in both summaries.
        /// </summary>
        public static decimal NalogOrbZmei;
        public static decimal NalogOrbKislotnika;
        public static decimal NalogOrbLeprekona;
        public static decimal NalogOrbChuvstv;
        public static decimal NalogOrbPoryadka;
        public static decimal NalogOrbPrirody;
        public static decimal NalogOrbRavnovesia;
        public static decimal NalogOrbRazuma;
        public static decimal NalogOrbXaosa;
    }
}
