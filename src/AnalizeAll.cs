/*
 * Reads a treasury log file line by line and adds what each line records to the shared Kazna
 * totals and to per-member Pers records kept in PersList. Analize sorts each non-empty line with
 * substring tests. It first decides whether the line is an outflow from the treasury, an intake
 * into it, or a shop or pharmacy event, then narrows it by item or money keywords. NickName
 * extracts the member name, NumOfPers finds or adds that member, and Money parses amounts. The
 * helpers read the static field str, which Analize sets to the current line, so they are
 * meaningful only during a call to Analize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ClanTreasury2
{
    class AnalizeAll
    {
        /// <summary>
        /// Per-run counters that Analize resets. str_counter counts non-empty lines. When Analize
        /// finishes without an exception, each counted line has added one to exactly one of
        /// str_handled or str_nothandled.
        /// </summary>
        private static int str_counter, str_handled, str_nothandled;

        public static int Str_counter
        {
            get { return str_counter; }
        }
        public static int Str_handled
        {
            get { return str_handled; }
        }

        public static int Str_nothandled
        {
            get { return str_nothandled; }
        }

        /// <summary>
        /// Rejected lines in read order, each followed by CRLF. The string is rebuilt by
        /// concatenation for every rejected line.
        /// </summary>
        private static string strange_strings;
        public static string Strange_strings
        {
            get { return strange_strings; }
        }

        /// <summary>
        /// Member records shared across calls. Analize never creates or clears this list, and
        /// NumOfPers reads its Count, so it must be assigned before Analize runs. Entries from
        /// earlier runs stay and keep accumulating.
        /// </summary>
        public static System.Collections.ArrayList PersList;


        /// <summary>
        /// Only the four counters and strange_strings are reset here. Kazna fields and PersList
        /// entries are added to, so analyzing the same file twice counts its lines twice in those
        /// totals.
        /// </summary>
        public static void Analize(string Filepath)
        {
            str_counter    = 0;   //обнуляем счетчики
            str_handled    = 0;
            str_nothandled = 0;
            strange_strings = "";

            // The Windows-1251 Cyrillic code page is used so that the Russian keywords compared
            // below match the decoded text.
            StreamReader sr = new StreamReader(Filepath, System.Text.Encoding.GetEncoding(1251));

            // The using statement disposes the reader when the loop ends, including when an
            // exception from a branch without a try block leaves Analize early. Each line is kept
            // in the static field str, which Date reads.
            using (sr)
            while((str=sr.ReadLine()) != null)
            {
                // Empty lines are skipped entirely: they are not counted, not dated and not
                // reported.
                if (str.Length != 0)
                {
                    str_counter++;

                    // While Kazna.lasttime is the string "undefined", the line sets both dates
                    // from its leading token; every later line overwrites only firsttime. After
                    // the loop, lasttime holds the date of the first non-empty line read and
                    // firsttime the date of the last.
                    if (Kazna.lasttime == "undefined")
                    {
                        Kazna.lasttime = Date();
                        Kazna.firsttime = Date();
                    }
                    else
                    {
                        Kazna.firsttime = Date();
                    }

                    // IndexOf(...) > 0 requires the keyword to start after the first character, so
                    // a line that begins with the keyword does not match. Branch order decides
                    // ties: a line containing both phrases is treated as an outflow.
                    if (str.IndexOf("из казны") > 0)
                    {
                        //если эликсиры
                        if (str.IndexOf("Эликсир") > 0)
                        {
                            // The handled count and the elixir total are raised before the
                            // specific elixir is known. The final else takes both back, so an
                            // unrecognised elixir line ends up counted only as unhandled.
                            str_handled++;
                            Kazna.pElixir_All_iz_kazni++;
                            if (str.IndexOf("Белый День") > 0)
                            {
                                // Each recognised elixir raises its treasury-wide counter and the
                                // matching counter on the member named between the clan phrase and
                                // the elixir word. NickName and NumOfPers run twice here; if the
                                // first lookup adds the member, the second one finds it.
                                Kazna.pChel_20_v = Kazna.pChel_20_v + 1;
                                ((Pers)PersList[NumOfPers(NickName(str,"из казны клана","Эликсир"))]).pChel_20 = ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChel_20 + 1;
                            }

                            else if (str.IndexOf("Энергия") > 0)
                            {
                                Kazna.pChel_40_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChel_40++;
                            }

                            else if (str.IndexOf("Трезвость") > 0)
                            {
                                Kazna.pOrk_20_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pOrk_20++;
                            }

                            else if (str.IndexOf("Полная Луна") > 0)
                            {
                                Kazna.pOrk_40_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pOrk_40++;
                            }

                            else if (str.IndexOf("Легкий Путь") > 0)
                            {
                                Kazna.pElf_20_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pElf_20++;
                            }

                            else if (str.IndexOf("Второе Дыхание") > 0)
                            {
                                Kazna.pElf_40_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pElf_40++;
                            }

                            else if (str.IndexOf("Чаша") > 0)
                            {
                                Kazna.pChashka_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChashka++;
                            }

                            else if (str.IndexOf("Глоток") > 0)
                            {
                                Kazna.pGlotok_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pGlotok++;
                            }

                            else if (str.IndexOf("Свирепый Воин") > 0)
                            {
                                Kazna.pChelSila3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChelSila3++;
                            }

                            else if (str.IndexOf("Преследование") > 0)
                            {
                                Kazna.pChelLovka3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChelLovka3++;
                            }

                            else if (str.IndexOf("Момент Истины") > 0)
                            {
                                Kazna.pChelUdacha5_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pChelUdacha5++;
                            }

                            else if (str.IndexOf("Укус Пчелы") > 0)
                            {
                                Kazna.pOrkLovka3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pOrkLovka3++;
                            }

                            else if (str.IndexOf("Медвежья Песня") > 0)
                            {
                                Kazna.pOrkUdacha3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pOrkUdacha3++;
                            }

                            else if (str.IndexOf("Нечистая Сила") > 0)
                            {
                                Kazna.pOrkSila5_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pOrkSila5++;
                            }

                            else if (str.IndexOf("Плач Неразумных") > 0)
                            {
                                Kazna.pElfSila3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pElfSila3++;
                            }

                            else if (str.IndexOf("Розовый Свет") > 0)
                            {
                                Kazna.pElfUdacha3_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pElfUdacha3++;
                            }

                            else if (str.IndexOf("Живая Вода") > 0)
                            {
                                Kazna.pElfLovka5_v++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Эликсир"))]).pElfLovka5++;
                            }

                            else
                            {
                                str_handled--;
                                str_nothandled++;
                                Kazna.pElixir_All_iz_kazni--;
                                strange_strings = strange_strings + str + "\r\n";
                            }
                        }
                        //если рыбка
                        else if (str.IndexOf("Карп") > 0)
                        {
                            // Fish lines use the word that follows the member name as NickName's
                            // right marker, and it differs by fish. If that marker is absent,
                            // NickName throws and the exception leaves Analize, because these
                            // branches have no try block.
                            str_handled++;
                            Kazna.pFishKarp_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Жарен"))]).pFishKarp++;
                        }
                        else if (str.IndexOf("Щука") > 0)
                        {
                            str_handled++;
                            Kazna.pFishShuka_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Жарен"))]).pFishShuka++;
                        }
                        else if (str.IndexOf("Сом") > 0)
                        {
                            str_handled++;
                            Kazna.pFishSom_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Жарен"))]).pFishSom++;
                        }
                        else if (str.IndexOf("Ерш") > 0)
                        {
                            str_handled++;
                            Kazna.pFishErsh_v++;
                            // Ерш, Плотва and Карась share the marker Вялен, while Осетр below
                            // uses Копчен.
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Вялен"))]).pFishErsh++;
                        }
                        else if (str.IndexOf("Плотва") > 0)
                        {
                            str_handled++;
                            Kazna.pFishPlotva_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Вялен"))]).pFishPlotva++;
                        }
                        else if (str.IndexOf("Карась") > 0)
                        {
                            str_handled++;
                            Kazna.pFishKaras_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Вялен"))]).pFishKaras++;
                        }
                        else if (str.IndexOf("Осетр") > 0)
                        {
                            str_handled++;
                            Kazna.pFishOsetr_v++;
                            Kazna.pFish_All_iz_kazni++;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Копчен"))]).pFishOsetr++;
                        }
                        //а тут уже деньги
                        else if (str.IndexOf("гос ") == -1)
                        {

                            // This is reached only for outflow lines that are not elixirs or
                            // listed fish and do not contain "гос "; such lines are read as money.
                            // Money and NickName throw on lines without the expected layout, and
                            // the catch turns that into an unhandled line instead of ending the
                            // run.
                            try
                            {
                                // Money is evaluated before any assignment, so a parse failure
                                // leaves both Kazna and the member unchanged. str_handled is
                                // raised only after both additions succeed.
                                Kazna.vidanoDT = Kazna.vidanoDT + Money(str);
                                ((Pers)PersList[NumOfPers(NickName(str))]).vzyalDT = ((Pers)PersList[NumOfPers(NickName(str))]).vzyalDT + Money(str);
                                str_handled++;
                            }
                            catch
                            {
                                str_nothandled++;
                                strange_strings = strange_strings + str + "\r\n";
                            }
                        }
                        else if (str.IndexOf("Письмо") > 0)
                        {
                            // Letters and orbs are reached only when the line contains "гос ",
                            // because lines without it were already taken by the money branch
                            // above.
                            str_handled++;
                            Kazna.Letter_out = Kazna.Letter_out + 1;
                            ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Письмо"))]).p_izkazni_Pismo++;
                        }

                       else if (str.IndexOf("Орб") > 0)
                        {
                            // Orb outflows are tallied only on the member; no Kazna counter
                            // changes.
                            if (str.IndexOf("Голема") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Golema++;
                            }
                            else if (str.IndexOf("Змеи") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Zmei++;
                            }
                            else if (str.IndexOf("Кислотника") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Kislotnika++;
                            }
                            else if (str.IndexOf("Лепрекона") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Leprekona++;
                            }
                            else if (str.IndexOf("Порядка") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Poryadka++;
                            }
                            else if (str.IndexOf("Природы") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Prirody++;
                            }
                            else if (str.IndexOf("Равновесия") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Ravnovesia++;
                            }
                            else if (str.IndexOf("Разума") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Razuma++;
                            }
                            else if (str.IndexOf("Хаоса") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Xaosa++;
                            }
                            else if (str.IndexOf("Чувств") > 0)
                            {
                                str_handled++;
                                ((Pers)PersList[NumOfPers(NickName(str, "из казны клана", "Орб"))]).p_Orb_Chuvstv++;
                            }
                            else
                            {
                                // An orb line naming none of the listed kinds is reported as
                                // unhandled.
                                str_nothandled++;
                                strange_strings = strange_strings + str + "\r\n";
                            }

                       }

                        else
                        {
                            // Outflow lines that contain "гос " but match no item keyword end up
                            // here.
                            str_nothandled++;
                            strange_strings = strange_strings + str + "\r\n";
                        }

                    }//из казны такой

                    else if (str.IndexOf("в казну") > 0)
                    {
                        // In the intake branch the money test comes first. Every intake line
                        // without "гос " is therefore read as money, and only the remaining lines
                        // are matched against items.
                        if (str.IndexOf("гос ") == -1)
                        {

                            try
                            {
                                // This mirrors the outflow money branch but adds to poluchenoDT
                                // and the member's polojilDT. A failure in Money or NickName is
                                // caught and reported the same way.
                                Kazna.poluchenoDT = Kazna.poluchenoDT + Money(str);
                                ((Pers)PersList[NumOfPers(NickName(str))]).polojilDT = ((Pers)PersList[NumOfPers(NickName(str))]).polojilDT + Money(str);
                                str_handled++;
                            }
                            catch
                            {
                                str_nothandled++;
                                strange_strings = strange_strings + str + "\r\n";
                            }
                        }
                        else if (str.IndexOf("Карп") > 0)
                        {
                            // Intake fish use the same right markers as the outflow fish branches
                            // and add to the intake totals instead.
                            str_handled++;
                            Kazna.p_vkaznu_FishKarp++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Жарен"))]).p_vkaznu_FishKarp++;
                        }
                        else if (str.IndexOf("Щука") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishShuka++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Жарен"))]).p_vkaznu_FishShuka++;
                        }
                        else if (str.IndexOf("Сом") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishSom++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Жарен"))]).p_vkaznu_FishSom++;
                        }
                        else if (str.IndexOf("Ерш") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishErsh++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Вялен"))]).p_vkaznu_FishErsh++;
                        }
                        else if (str.IndexOf("Плотва") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishPlotva++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Вялен"))]).p_vkaznu_FishPlotva++;
                        }
                        else if (str.IndexOf("Карась") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishKaras++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Вялен"))]).p_vkaznu_FishKaras++;
                        }
                        else if (str.IndexOf("Осетр") > 0)
                        {
                            str_handled++;
                            Kazna.p_vkaznu_FishOsetr++;
                            Kazna.pFish_All_v_kaznu++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Копчен"))]).p_vkaznu_FishOsetr++;
                        }
                        else if (str.IndexOf("Стол") > 0)
                        {
                            // Furniture is counted only on the member, using the item word itself
                            // as NickName's right marker.
                            str_handled++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Стол"))]).p_vkaznu_Mebel_Stol++;
                        }
                        else if (str.IndexOf("Кровать") > 0)
                        {
                            str_handled++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Кровать"))]).p_vkaznu_Mebel_Krovat++;
                        }
                        else if (str.IndexOf("Кресло") > 0)
                        {
                            str_handled++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Кресло"))]).p_vkaznu_Mebel_Kreslo++;
                        }
                        else if (str.IndexOf("Стул") > 0)
                        {
                            str_handled++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Стул"))]).p_vkaznu_Mebel_Stul++;
                        }
                        else if (str.IndexOf("Лавка") > 0)
                        {
                            str_handled++;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Лавка"))]).p_vkaznu_Mebel_Lavka++;
                        }
                        else if (str.IndexOf("Письмо") > 0)
                        {
                            str_handled++;
                            Kazna.Letter_in = Kazna.Letter_in + 1;
                            ((Pers)PersList[NumOfPers(NickName(str, "в казну клана", "Письмо"))]).p_vkaznu_Pismo++;
                        }
                        else if (str.IndexOf("Орб") > 0)
                        {                   
                            // Orb deposits are counted as handled without any tally and without
                            // looking up the member, so they add no entry to PersList.
                            str_handled++;
                        }
                        else
                        {
                            str_nothandled++;
                            strange_strings = strange_strings + str + "\r\n";
                        }
                    }//в казну таков

                    else if (str.IndexOf("покупка в лавке") > 0)
                    {
                        // Shop purchases and sales are counted without finding a member. These
                        // lines add to the treasury-wide totals only: a purchase to the intake,
                        // a sale to what was given out or sold.
                        str_handled++;
                        Kazna.pFish_All_v_kaznu++;
                    }
                    else if (str.IndexOf("покупка в аптеке") > 0)
                    {
                        str_handled++;
                        Kazna.pElixir_All_v_kaznu++;
                    }
                    else if (str.IndexOf("продажа в аптеке") > 0)
                    {
                        str_handled++;
                        Kazna.pElixir_All_iz_kazni++;
                    }
                    else if (str.IndexOf("сдача в магазин") > 0)
                    {
                        str_handled++;
                        // Every shop-return line counts as handled, but only one that mentions an
                        // elixir changes a total.
                        if (str.IndexOf("Эликсир") > 0)
                        {
                            Kazna.pElixir_All_iz_kazni++;
                        }
                    }
                    else
                    {
                            // Lines matching none of the top-level phrases are reported as
                            // unhandled.
                            str_nothandled++;
                            strange_strings = strange_strings + str + "\r\n";
                    }
                }//str.length !=0
            }//ReadLine 

            // This runs after the using block has closed the reader. It forces a full collection
            // and waits for pending finalizers before Analize returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }//Analize


        /// <summary>
        /// Holds the current line and is shared with Date. NickName and Money take their own str
        /// parameter, which hides this field inside them.
        /// </summary>
        static string str;

        /// <summary>
        /// Returns the text between left and right. It skips left plus one character (the following
        /// space), then cuts one character before right. For "… из казны клана Nick Эликсир …", the
        /// remainder is "Nick Эликсир …", right is at index 5, and Remove(4) leaves "Nick". If
        /// right is absent from the remainder, IndexOf gives -1 and Remove(-2) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string NickName(string str, string left, string right)
        {
            string nickname = str;

            nickname = nickname.Substring(nickname.IndexOf(left) + left.Length + 1);
            nickname = nickname.Remove(nickname.IndexOf(right) - 1);

            return nickname;
        }


        /// <summary>
        /// Extracts the name from money lines, which have no item word. It skips past whichever
        /// clan phrase the line has (14 and 13 are the phrase lengths, plus one for the space),
        /// cuts at the first " дт", then drops the last space-separated word, the amount. For "… в
        /// казну клана Nick 12,34 дт" this gives "Nick 12,34 дт", then "Nick 12,34", then "Nick". A
        /// name with inner spaces stays whole because only the last space is used.
        /// </summary>
        private static string NickName(string str)
        {
            string nickname = str;

            // Any line that does not contain the outflow phrase after its first character is
            // treated as containing the intake phrase.
            if (nickname.IndexOf("из казны клана")>0)
            {
                nickname = nickname.Substring(nickname.IndexOf("из казны клана") + 14 + 1);
            }
            else
            {
                nickname = nickname.Substring(nickname.IndexOf("в казну клана") + 13 + 1);
            }
            nickname = nickname.Remove(nickname.IndexOf(" дт"));
            nickname = nickname.Remove(nickname.LastIndexOf(" "));

            return nickname;
        }


        //ищем номер пресонажа в списке, но если его нет, то добавляем
        private static int NumOfPers(string pName)
        {
            // This is a linear search with exact, case-sensitive string comparison. On a match,
            // the member's firsttime is overwritten with the current line's date, the same way
            // Analize updates Kazna.firsttime.
            for (int i = 0; i < PersList.Count; i++)
            {
                if (((Pers)PersList[i]).NickName == pName)
                {
                    ((Pers)PersList[i]).firsttime = Date();
                    return i;
                }
            }
            // A new member takes both dates from the current line and is appended, so its index is
            // Count - 1. Indices returned earlier stay valid because nothing here removes entries.
            PersList.Add(new Pers(pName));
            ((Pers)PersList[PersList.Count-1]).lasttime = Date();
            ((Pers)PersList[PersList.Count - 1]).firsttime = Date();
            return PersList.Count - 1;
        }

        /// <summary>
        /// Parses the amount after the member name. It takes the text after the first occurrence of
        /// the name plus one space, cuts at the last " дт", deletes every '.' and ',', and divides
        /// by 100. "12,34" becomes "1234" and then 12.34. The last two digits are always treated as
        /// the fraction, so "5" gives 0.05. Conversion failures throw to the caller, whose catch
        /// reports the line as unhandled.
        /// </summary>
        private static decimal Money(string str)
        {
            string str_money = str;
            str_money = str_money.Substring(str_money.IndexOf(NickName(str)) + NickName(str).Length + 1);
            str_money = str_money.Remove(str_money.LastIndexOf(" дт"));
            str_money = str_money.Replace(".", "");
            str_money = str_money.Replace(",", "");
            return Convert.ToDecimal(str_money) / 100;

        }

        /// <summary>
        /// Returns the current line up to its first space, read from the static field str. A line
        /// with no space makes IndexOf return -1 and Substring throw. Analize calls Date outside
        /// any try block, so that exception ends the run.
        /// </summary>
        private static string Date()
        {
            return str.Substring(0, str.IndexOf(' '));
        }





    }//class
}//namespace
