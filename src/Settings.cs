/*
 * Holds one copy of every price, Nalog value and application flag in private fields of a class
 * marked Serializable, and moves them between those fields and the same-named members of Price,
 * Nalog and AppOptions. SetDefaults writes fixed starting values into the fields and then pushes
 * them out through the three SetClass methods; GetValuesFromClasses pulls the current values back
 * in. A new instance has every decimal at zero and every flag false, so it must be filled by
 * SetDefaults or GetValuesFromClasses before a SetClass method runs, or those zeros overwrite the
 * outside values. Values are copied one at a time, so adding one means editing the field list,
 * SetDefaults, one SetClass method and GetValuesFromClasses.
 */
using System;

namespace ClanTreasury2
{
    /// <summary>
    /// The attribute lets a formatter such as BinaryFormatter store the private fields below under
    /// their names, so renaming or removing a field changes what a stored copy holds and what
    /// earlier stored data can be read back into.
    /// </summary>
    [Serializable]
    class Settings
    {
        // Price
        private decimal PriceChel_20;
        /// <summary>
        /// Each price field pairs with a same-named member of Price, written by SetClassPrice and
        /// read back by GetValuesFromClasses. Both methods copy field by field, so a field left out
        /// of one of them keeps its old value on that side.
        /// </summary>
        private decimal PriceChel_40;
        private decimal PriceChelSila3;
        private decimal PriceChelUdacha5;
        private decimal PriceChelLovka3;
        private decimal PriceOrk_20;
        private decimal PriceOrk_40;
        private decimal PriceOrkSila5;
        private decimal PriceOrkLovka3;
        private decimal PriceOrkUdacha3;
        private decimal PriceElf_20;
        private decimal PriceElf_40;
        private decimal PriceElfSila3;
        private decimal PriceElfLovka5;
        private decimal PriceElfUdacha3;
        private decimal PriceFishErsh;
        private decimal PriceFishPlotva;
        private decimal PriceFishKaras;
        private decimal PriceFishKarp;
        private decimal PriceFishShuka;
        private decimal PriceFishSom;
        private decimal PriceFishOsetr;
        private decimal PriceChashka;
        private decimal PriceGlotok;
        private decimal PriceMebel_Stol;
        private decimal PriceMebel_Krovat;
        private decimal PriceMebel_Kreslo;
        private decimal PriceMebel_Stul;
        private decimal PriceMebel_Lavka;

        // Nalog
        private decimal NalogDT;
        /// <summary>
        /// The 36 Nalog fields go to Nalog through SetClassNalogi. The set is larger than the 29
        /// prices: NalogDT, NalogZaPeredachuDT and the ten NalogOrb fields have no price partner,
        /// while the five Mebel prices have no Nalog partner; 36 minus 12 and 29 minus 5 both leave
        /// the same 24 paired names.
        /// </summary>
        private decimal NalogZaPeredachuDT;
        private decimal NalogChel_20;
        private decimal NalogChel_40;
        private decimal NalogChelSila3;
        private decimal NalogChelUdacha5;
        private decimal NalogChelLovka3;
        private decimal NalogOrk_20;
        private decimal NalogOrk_40;
        private decimal NalogOrkSila5;
        private decimal NalogOrkLovka3;
        private decimal NalogOrkUdacha3;
        private decimal NalogElf_20;
        private decimal NalogElf_40;
        private decimal NalogElfSila3;
        private decimal NalogElfLovka5;
        private decimal NalogElfUdacha3;
        private decimal NalogFishErsh;
        private decimal NalogFishPlotva;
        private decimal NalogFishKaras;
        private decimal NalogFishKarp;
        private decimal NalogFishShuka;
        private decimal NalogFishSom;
        private decimal NalogFishOsetr;
        private decimal NalogChashka;
        private decimal NalogGlotok;
        private decimal NalogOrbGolema;
        private decimal NalogOrbZmei;
        private decimal NalogOrbKislotnika;
        private decimal NalogOrbLeprekona;
        private decimal NalogOrbChuvstv;
        private decimal NalogOrbPoryadka;
        private decimal NalogOrbPrirody;
        private decimal NalogOrbRavnovesia;
        private decimal NalogOrbRazuma;
        private decimal NalogOrbXaosa;

        // AppOptions
        private bool App_ShowZastavka;
        /// <summary>
        /// The five App_ flags go to AppOptions through SetClassAppOptions; SetDefaults turns all
        /// five on, while a fresh instance holds all five false.
        /// </summary>
        private bool App_FirstAndLastDate;
        private bool App_FirstAndLastLogDate;
        private bool App_PrintPrices;
        private bool App_PrintNalogi;

        /// <summary>
        /// Overwrites every field and then pushes all three groups out, so whatever Price, Nalog
        /// and AppOptions held before is replaced by these defaults. Whole-number literals such as
        /// 5 or 34 convert implicitly to decimal, and the m suffix keeps values like 1.1 or 0.08
        /// exact instead of passing through double.
        /// </summary>
        public void SetDefaults()
        {
            // Set default values in fields
            PriceChel_20 = 1.1m;
            PriceChel_40 = 1.9m;
            PriceChelSila3 = 5;
            PriceChelUdacha5 = 9.3m;
            PriceChelLovka3 = 6.45m;
            PriceOrk_20 = 1.2m;
            PriceOrk_40 = 1.95m;
            PriceOrkSila5 = 6.9m;
            PriceOrkLovka3 = 6;
            PriceOrkUdacha3 = 5.35m;
            PriceElf_20 = 1.15m;
            PriceElf_40 = 1.44m;
            PriceElfSila3 = 4.8m;
            PriceElfLovka5 = 7.2m;
            PriceElfUdacha3 = 5.1m;
            PriceFishErsh = 0.25m;
            PriceFishPlotva = 0.95m;
            PriceFishKaras = 1.6m;
            PriceFishKarp = 0.5m;
            PriceFishShuka = 1.33m;
            PriceFishSom = 8.9m;
            PriceFishOsetr = 34;
            PriceChashka = 14;
            PriceGlotok = 4.6m;
            PriceMebel_Stol = 5;
            PriceMebel_Krovat = 5;
            PriceMebel_Kreslo = 3.5m;
            PriceMebel_Stul = 2.5m;
            PriceMebel_Lavka = 2.5m;

            // Nalog
            NalogDT = 15;
            // This one defaults to zero, unlike every other Nalog value set here.
            NalogZaPeredachuDT = 0;
            NalogChel_20 = 0.08m;
            NalogChel_40 = 0.12m;
            NalogChelSila3 = 1.44m;
            NalogChelUdacha5 = 2.01m;
            NalogChelLovka3 = 1.62m;
            NalogOrk_20 = 0.08m;
            NalogOrk_40 = 0.12m;
            NalogOrkSila5 = 2.02m;
            NalogOrkLovka3 = 1.62m;
            NalogOrkUdacha3 = 1.53m;
            NalogElf_20 = 0.08m;
            NalogElf_40 = 0.12m;
            NalogElfSila3 = 1.44m;
            NalogElfLovka5 = 2.16m;
            NalogElfUdacha3 = 1.53m;
            NalogFishErsh = 0.07m;
            NalogFishPlotva = 0.07m;
            NalogFishKaras = 0.07m;
            NalogFishKarp = 0.15m;
            NalogFishShuka = 0.22m;
            NalogFishSom = 0.3m;
            NalogFishOsetr = 0.6m;
            NalogChashka = 0.22m;
            NalogGlotok = 0.12m;
            // The Orb values use two levels below 15: 7.5 for Golema and 4.5 for Zmei, Kislotnika
            // and Leprekona, while the remaining six get 15.
            NalogOrbGolema = 7.5m;
            NalogOrbZmei = 4.5m;
            NalogOrbKislotnika = 4.5m;
            NalogOrbLeprekona = 4.5m;
            NalogOrbChuvstv = 15;
            NalogOrbPoryadka = 15;
            NalogOrbPrirody = 15;
            NalogOrbRavnovesia = 15;
            NalogOrbRazuma = 15;
            NalogOrbXaosa = 15;

            // AppOptions
            App_ShowZastavka = true;
            App_FirstAndLastDate = true;
            App_FirstAndLastLogDate = true;
            App_PrintPrices = true;
            App_PrintNalogi = true;

            // Set values to new classes
            SetClassPrice();
            SetClassNalogi();
            SetClassAppOptions();
        }

        /// <summary>
        /// Copies the 29 price fields to Price one to one and touches nothing in Nalog or
        /// AppOptions, so it can run on its own when only prices changed, provided every price
        /// field holds a real value.
        /// </summary>
        public void SetClassPrice()
        {
            // Price
            Price.PriceChel_20 = this.PriceChel_20;
            Price.PriceChel_40 = this.PriceChel_40;
            Price.PriceChelSila3 = this.PriceChelSila3;
            Price.PriceChelUdacha5 = this.PriceChelUdacha5;
            Price.PriceChelLovka3 = this.PriceChelLovka3;
            Price.PriceOrk_20 = this.PriceOrk_20;
            Price.PriceOrk_40 = this.PriceOrk_40;
            Price.PriceOrkSila5 = this.PriceOrkSila5;
            Price.PriceOrkLovka3 = this.PriceOrkLovka3;
            Price.PriceOrkUdacha3 = this.PriceOrkUdacha3;
            Price.PriceElf_20 = this.PriceElf_20;
            Price.PriceElf_40 = this.PriceElf_40;
            Price.PriceElfSila3 = this.PriceElfSila3;
            Price.PriceElfLovka5 = this.PriceElfLovka5;
            Price.PriceElfUdacha3 = this.PriceElfUdacha3;
            Price.PriceFishErsh = this.PriceFishErsh;
            Price.PriceFishPlotva = this.PriceFishPlotva;
            Price.PriceFishKaras = this.PriceFishKaras;
            Price.PriceFishKarp = this.PriceFishKarp;
            Price.PriceFishShuka = this.PriceFishShuka;
            Price.PriceFishSom = this.PriceFishSom;
            Price.PriceFishOsetr = this.PriceFishOsetr;
            Price.PriceChashka = this.PriceChashka;
            Price.PriceGlotok = this.PriceGlotok;
            Price.PriceMebel_Stol = this.PriceMebel_Stol;
            Price.PriceMebel_Krovat = this.PriceMebel_Krovat;
            Price.PriceMebel_Kreslo = this.PriceMebel_Kreslo;
            Price.PriceMebel_Stul = this.PriceMebel_Stul;
            Price.PriceMebel_Lavka = this.PriceMebel_Lavka;
        }

        /// <summary>
        /// Copies all 36 Nalog fields, including NalogDT, NalogZaPeredachuDT and the ten Orb values
        /// that have no price partner; prices and flags are left alone.
        /// </summary>
        public void SetClassNalogi()
        {
            // Nalog
            Nalog.NalogDT = this.NalogDT;
            Nalog.NalogZaPeredachuDT = this.NalogZaPeredachuDT;
            Nalog.NalogChel_20 = this.NalogChel_20;
            Nalog.NalogChel_40 = this.NalogChel_40;
            Nalog.NalogChelSila3 = this.NalogChelSila3;
            Nalog.NalogChelUdacha5 = this.NalogChelUdacha5;
            Nalog.NalogChelLovka3 = this.NalogChelLovka3;
            Nalog.NalogOrk_20 = this.NalogOrk_20;
            Nalog.NalogOrk_40 = this.NalogOrk_40;
            Nalog.NalogOrkSila5 = this.NalogOrkSila5;
            Nalog.NalogOrkLovka3 = this.NalogOrkLovka3;
            Nalog.NalogOrkUdacha3 = this.NalogOrkUdacha3;
            Nalog.NalogElf_20 = this.NalogElf_20;
            Nalog.NalogElf_40 = this.NalogElf_40;
            Nalog.NalogElfSila3 = this.NalogElfSila3;
            Nalog.NalogElfLovka5 = this.NalogElfLovka5;
            Nalog.NalogElfUdacha3 = this.NalogElfUdacha3;
            Nalog.NalogFishErsh = this.NalogFishErsh;
            Nalog.NalogFishPlotva = this.NalogFishPlotva;
            Nalog.NalogFishKaras = this.NalogFishKaras;
            Nalog.NalogFishKarp = this.NalogFishKarp;
            Nalog.NalogFishShuka = this.NalogFishShuka;
            Nalog.NalogFishSom = this.NalogFishSom;
            Nalog.NalogFishOsetr = this.NalogFishOsetr;
            Nalog.NalogChashka = this.NalogChashka;
            Nalog.NalogGlotok = this.NalogGlotok;
            Nalog.NalogOrbGolema = this.NalogOrbGolema;
            Nalog.NalogOrbZmei = this.NalogOrbZmei;
            Nalog.NalogOrbKislotnika = this.NalogOrbKislotnika;
            Nalog.NalogOrbLeprekona = this.NalogOrbLeprekona;
            Nalog.NalogOrbChuvstv = this.NalogOrbChuvstv;
            Nalog.NalogOrbPoryadka = this.NalogOrbPoryadka;
            Nalog.NalogOrbPrirody = this.NalogOrbPrirody;
            Nalog.NalogOrbRavnovesia = this.NalogOrbRavnovesia;
            Nalog.NalogOrbRazuma = this.NalogOrbRazuma;
            Nalog.NalogOrbXaosa = this.NalogOrbXaosa;
        }

        /// <summary>
        /// Copies the five flags only; prices and Nalog values are left alone.
        /// </summary>
        public void SetClassAppOptions()
        {
            // AppOptions
            AppOptions.App_ShowZastavka = this.App_ShowZastavka;
            AppOptions.App_FirstAndLastDate = this.App_FirstAndLastDate;
            AppOptions.App_FirstAndLastLogDate = this.App_FirstAndLastLogDate;
            AppOptions.App_PrintPrices = this.App_PrintPrices;
            AppOptions.App_PrintNalogi = this.App_PrintNalogi;
        }

        /// <summary>
        /// Reverse of the three SetClass methods in one call: each field is read from its
        /// same-named member, so running this and then the SetClass methods writes back the values
        /// just read. Run it before storing an instance, since the fields otherwise still hold
        /// whatever SetDefaults or an earlier pull left in them.
        /// </summary>
        public void GetValuesFromClasses()
        {
            // Price
            PriceChel_20 = Price.PriceChel_20;
            PriceChel_40 = Price.PriceChel_40;
            PriceChelSila3 = Price.PriceChelSila3;
            PriceChelUdacha5 = Price.PriceChelUdacha5;
            PriceChelLovka3 = Price.PriceChelLovka3;
            PriceOrk_20 = Price.PriceOrk_20;
            PriceOrk_40 = Price.PriceOrk_40;
            PriceOrkSila5 = Price.PriceOrkSila5;
            PriceOrkLovka3 = Price.PriceOrkLovka3;
            PriceOrkUdacha3 = Price.PriceOrkUdacha3;
            PriceElf_20 = Price.PriceElf_20;
            PriceElf_40 = Price.PriceElf_40;
            PriceElfSila3 = Price.PriceElfSila3;
            PriceElfLovka5 = Price.PriceElfLovka5;
            PriceElfUdacha3 = Price.PriceElfUdacha3;
            PriceFishErsh = Price.PriceFishErsh;
            PriceFishPlotva = Price.PriceFishPlotva;
            PriceFishKaras = Price.PriceFishKaras;
            PriceFishKarp = Price.PriceFishKarp;
            PriceFishShuka = Price.PriceFishShuka;
            PriceFishSom = Price.PriceFishSom;
            PriceFishOsetr = Price.PriceFishOsetr;
            PriceChashka = Price.PriceChashka;
            PriceGlotok = Price.PriceGlotok;
            PriceMebel_Stol = Price.PriceMebel_Stol;
            PriceMebel_Krovat = Price.PriceMebel_Krovat;
            PriceMebel_Kreslo = Price.PriceMebel_Kreslo;
            PriceMebel_Stul = Price.PriceMebel_Stul;
            PriceMebel_Lavka = Price.PriceMebel_Lavka;

            // Nalog
            NalogDT = Nalog.NalogDT;
            NalogZaPeredachuDT = Nalog.NalogZaPeredachuDT;
            NalogChel_20 = Nalog.NalogChel_20;
            NalogChel_40 = Nalog.NalogChel_40;
            NalogChelSila3 = Nalog.NalogChelSila3;
            NalogChelUdacha5 = Nalog.NalogChelUdacha5;
            NalogChelLovka3 = Nalog.NalogChelLovka3;
            NalogOrk_20 = Nalog.NalogOrk_20;
            NalogOrk_40 = Nalog.NalogOrk_40;
            NalogOrkSila5 = Nalog.NalogOrkSila5;
            NalogOrkLovka3 = Nalog.NalogOrkLovka3;
            NalogOrkUdacha3 = Nalog.NalogOrkUdacha3;
            NalogElf_20 = Nalog.NalogElf_20;
            NalogElf_40 = Nalog.NalogElf_40;
            NalogElfSila3 = Nalog.NalogElfSila3;
            NalogElfLovka5 = Nalog.NalogElfLovka5;
            NalogElfUdacha3 = Nalog.NalogElfUdacha3;
            NalogFishErsh = Nalog.NalogFishErsh;
            NalogFishPlotva = Nalog.NalogFishPlotva;
            NalogFishKaras = Nalog.NalogFishKaras;
            NalogFishKarp = Nalog.NalogFishKarp;
            NalogFishShuka = Nalog.NalogFishShuka;
            NalogFishSom = Nalog.NalogFishSom;
            NalogFishOsetr = Nalog.NalogFishOsetr;
            NalogChashka = Nalog.NalogChashka;
            NalogGlotok = Nalog.NalogGlotok;
            NalogOrbGolema = Nalog.NalogOrbGolema;
            NalogOrbZmei = Nalog.NalogOrbZmei;
            NalogOrbKislotnika = Nalog.NalogOrbKislotnika;
            NalogOrbLeprekona = Nalog.NalogOrbLeprekona;
            NalogOrbChuvstv = Nalog.NalogOrbChuvstv;
            NalogOrbPoryadka = Nalog.NalogOrbPoryadka;
            NalogOrbPrirody = Nalog.NalogOrbPrirody;
            NalogOrbRavnovesia = Nalog.NalogOrbRavnovesia;
            NalogOrbRazuma = Nalog.NalogOrbRazuma;
            NalogOrbXaosa = Nalog.NalogOrbXaosa;

            // AppOptions
            App_ShowZastavka = AppOptions.App_ShowZastavka;
            App_FirstAndLastDate = AppOptions.App_FirstAndLastDate;
            App_FirstAndLastLogDate = AppOptions.App_FirstAndLastLogDate;
            App_PrintPrices = AppOptions.App_PrintPrices;
            App_PrintNalogi = AppOptions.App_PrintNalogi;
        }
    }
}
