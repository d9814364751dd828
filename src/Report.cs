/*
 * Builds a plain-text treasury report from a list of character records and writes it to one file.
 * Callers set the static Type and PersList fields, then call SaveReport, which picks one of three
 * builders. Each builder joins a header, a numbered block per character and, except in the
 * shortest form, a treasury summary and the AnalizeAll leftover strings, then hands the whole
 * string to WriteReportToFile. Per-character lines come from small helpers that cast one PersList
 * entry to Pers by index. Debts, taxes and counts are read from Pers, Kazna, Nalog and Price, and
 * AppOptions flags decide which optional sections appear.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace ClanTreasury2
{
	/// <summary>
	/// Holds only static state, so one report configuration is shared by every caller; Type and
	/// PersList must be set before SaveReport runs.
	/// </summary>
	internal class Report
	{
		/// <summary>
		/// Selects which of the three Save* builders SaveReport dispatches to.
		/// </summary>
		public enum ReportType
		{
			Full,	//полный отчет
			Short,	//краткий отчет
			/// <summary>
			/// Only a numbered one-line debt total per character, with no treasury or leftover
			/// sections.
			/// </summary>
			Shortest 
		}

		/// <summary>
		/// As a static enum field it starts as Full, the first member with value 0, so SaveReport
		/// builds a full report if no caller ever sets it.
		/// </summary>
		public static ReportType Type;
		/// <summary>
		/// Every element is cast to Pers on access, so a non-Pers element throws
		/// InvalidCastException while a report is built, and a null list throws
		/// NullReferenceException in every builder loop.
		/// </summary>
		public static ArrayList PersList;

		//Сохраняем отчет в файл
		public static void SaveReport(string Filename)
		{
			// Each enum value maps to exactly one builder, and every builder writes the file
			// itself before returning here.
			switch (Type)
			{
				case ReportType.Full:
					SaveFullReport(Filename);
					break;
				case ReportType.Short:
					SaveShortReport(Filename);
					break;
				case ReportType.Shortest:
					SaveShortestReport(Filename);
					break;
			}
			// Forces a collection and waits for finalizers after every report type; if a builder
			// or the file write throws, these two calls are skipped because the exception leaves
			// the method first.
			GC.Collect ();
			GC.WaitForPendingFinalizers ();
		}//SaveReport()!!

		// Полный отчет
		private static void SaveFullReport(string Filename)
		{
			// The whole report is built in memory as one string and written in a single call at
			// the end, so nothing reaches the file if a step throws.
			string report = "";
			report += BuildShapkaReporta ();

			// An empty PersList skips the loop, and the report then holds just the header,
			// optional tables, treasury summary and leftovers.
			for (int i = 0; i < PersList.Count; i++)
			{
				// The 1-based number is placed right before the separator with no space, so the
				// third character's block starts with a line like
				// "3=================================".
				report += "\r\n\r\n" + (i + 1);
				report += "=================================\r\n";
				// The item section comes first and the money section follows, separated by a blank
				// line, for the same index i.
				report += BuildPersReport(i);
				report += "\r\n\r\n";
				report += BuildPersMoneyReport(i);
				report += "\r\n===================================";
			}

			// Both tables are opt-in through AppOptions flags and appear only in the full report,
			// after all character blocks.
			if (AppOptions.App_PrintPrices)
			{
				report += BuildPriceTable();
			}
			if (AppOptions.App_PrintNalogi)
			{
				report += BuildNalogTable();
			}

			report += "\r\n\r\n";
			report += "===================================\r\n";
			report += "Казна:\r\n";
			report += "------\r\n";

			report += BuildKaznaReport();

			report += "\r\n\r\n";
			report += "===================================\r\n";
			report += "Остальное: \r\n\r\n";
			// Appended as-is with no trailing newline; a null value adds nothing.
			report += AnalizeAll.Strange_strings;

			WriteReportToFile(report, Filename);

		}// SaveFullReport()!!


		// Краткий отчет - кратко по денежкам, по тысяге и по письмам
		private static void SaveShortReport(string Filename)
		{
			string report = "";
			report += BuildShapkaReporta ();

			for (int i = 0; i < PersList.Count; i++)
			{
				report += "\r\n\r\n" + (i + 1);
				report += "=================================\r\n";
				// The short form replaces the item lists and money breakdown with one combined
				// block from BuildShortPersReport.
				report += BuildShortPersReport(i);
				report += "\r\n===================================";
			}


			report += "\r\n\r\n";
			report += "===================================\r\n";
			report += "Казна:\r\n";
			report += "------\r\n";

			report += BuildKaznaReport();

			report += "\r\n\r\n";
			report += "===================================\r\n";
			report += "Остальное: \r\n\r\n";
			report += AnalizeAll.Strange_strings;

			WriteReportToFile(report, Filename);
		}// SaveShortReport()!!

		// Самый краткий - общий долг
		private static void SaveShortestReport(string Filename)
		{
			string report = "";
			// Unlike the other two forms, the shortest one has no treasury summary and no leftover
			// strings.
			report += BuildShapkaReporta ();
			report += "\r\n";
			for (int i = 0; i < PersList.Count; i++)
			{
				// D2 pads the 1-based number to at least two digits, so i = 0 gives "01. " and i =
				// 99 gives "100. ".
				report += "\r\n" + (i + 1).ToString("D2") + ". ";
				report += BuildShortestPersReport(i);
			}

			WriteReportToFile(report, Filename);
		}// SaveShortestReport()!!


		// строит отчет по персонажу
		//--- ОСНОВНОЙ ПОЛНЫЙ ОТЧЕТ ---
		public static string BuildPersReport(int index)
		{
			// Every section helper returns an empty string when its data is absent, so sections
			// simply drop out rather than printing empty headings, except where a flag is set with
			// all counts zero.
			string str = "";
			str += PersNameShapka(index);
			// This heading is always written, even when the character took none of the listed
			// items.
			str += "Взял из казны:";
			str += OtchetUstalki(index);
			str += OtchetFish(index);
			str += OtchetStatovie(index);
			str += OtchetChashki(index);
			str += OtchetFishToKazna(index);
			str += OtchetMebelToKazna(index);
			str += OtchetPisma(index);
			str += OtchetOrbi(index);
			// Must stay last, since it appends the optional first/last presence times after all
			// item sections.
			str += Допольнительно(index);

			return str;
		}// BuildPersReport()


		// --- ОСНОВНОЙ КРАТКИЙ ОТЧЕТ ---
		private static string BuildShortPersReport(int index)
		{
			string str = "";
			str += PersNameShapka(index);
			// Unlike the full report, money lines come before the item summary here.
			str += OtchetMoney(index);
			str += "\r\n";

			// One scratch list is reused for both the taken and the deposited summaries; it is
			// cleared between them so items from the first list never leak into the second.
			ArrayList TakeStr = new ArrayList();
			if (((Pers)(PersList[index])).Pers_Bral_Ustalki)
				TakeStr.Add("усталки");
			if (((Pers)(PersList[index])).Pers_Bral_Ribu)
				TakeStr.Add("рыбу");
			if (((Pers)(PersList[index])).Pers_Bral_StatovieElki)
				TakeStr.Add("статовые эликсиры");
			if (((Pers)(PersList[index])).Pers_Bral_Chashki)
				TakeStr.Add("чашки");
			if (((Pers)(PersList[index])).Pers_Bral_Orbi)
				TakeStr.Add("орбы");

			// The list is printed only when at least one flag was set, so a character who took
			// nothing gets no "Брал из казны" line at all.
			if (TakeStr.Count > 0)
			{
				str += "\r\nБрал из казны ";
				// Items are joined with ", " and the last one gets a period: ["усталки", "рыбу"]
				// becomes "усталки, рыбу." and a single item becomes "усталки.".
				for (int i = 0; i < TakeStr.Count; i++)
				{
					str += TakeStr[i];
					if (i < (TakeStr.Count - 1))
						str += ", ";
					else
						str += ".";
				}
			}
			// Clearing here is what keeps the deposit summary below independent of the withdrawal
			// summary.
			TakeStr.Clear();

			if (((Pers)(PersList[index])).Pers_Lozhil_Ribu_v_Kaznu)
				TakeStr.Add("рыбу");
			if (((Pers)(PersList[index])).Pers_Lozhil_Mebel_v_Kaznu)
				TakeStr.Add("мебель");

			if (TakeStr.Count > 0)
			{
				str += "\r\nЛожил в казну ";
				for (int i = 0; i < TakeStr.Count; i++)
				{
					str += TakeStr[i];
					if (i < (TakeStr.Count - 1))
						str += ", ";
					else
						str += ".";
				}
			}
			TakeStr.Clear();

			if (((Pers)(PersList[index])).Pers_Peredeval_Pisma)
				str += "\r\nПередавал письма.";


			// Ends the block with the debt total, the same ending used by the full money report.
			str += OtchetItogo(index);

			return str;
		}// BuildShortPersReport();


		// --- ОСНОВНОЙ САМЫЙ КРАТКИЙ ОТЧЕТ ---
		private static string BuildShortestPersReport(int index)
		{
			string str = "";

			str += ((Pers)(PersList[index])).NickName + ": ";
			// Zero counts as debt, so a settled character prints "Общий долг в казну: 0.00 дт"
			// with the culture's default decimals under format F.
			if (((Pers)(PersList[index])).Dolg_Summary >= 0)
			{
				// The F format gives fixed-point with the current culture's default number of
				// decimals, so 12.5 prints as 12.50 where that default is two.
				str += "Общий долг в казну: " + ((Pers)(PersList[index])).Dolg_Summary.ToString("F") + " дт";
			}
			else
			{
				//если перс чего-то положил в казну и это надо вычесть из суммы
				str += "Казна должна персонажу: " + Math.Abs(((Pers)(PersList[index])).Dolg_Summary).ToString("F") + " дт";
			}

			return str;
		}// BuildShortestPersReport()!!



		//--- отчет по персонажу строим ---
		public static string BuildPersMoneyReport(int index)
		{
			// Starts from the same money lines the short report uses, then adds a per-category
			// debt breakdown.
			string report = "";
			report += OtchetMoney(index);

			report += "\r\n\r\nДолжен:";
			// Each category block is printed only when its Bral flag is set, and every block
			// except orbs ends with its own line break after the tax line.
			if (((Pers)(PersList[index])).Pers_Bral_Ustalki)	
				report += "\r\n     За усталки: " + ((Pers)(PersList[index])).Dolg_za_Ustalki.ToString() +
					" дт\r\n          + налог: " + ((Pers)(PersList[index])).Nalog_za_Ustalki.ToString("F") + " дт\r\n";	
	
			if (((Pers)(PersList[index])).Pers_Bral_Ribu)
				report += "\r\n     За рыбу: " + ((Pers)(PersList[index])).Dolg_za_Ribu.ToString() +
					" дт\r\n          + налог: " + ((Pers)(PersList[index])).Nalog_za_Ribu.ToString("F") + " дт\r\n";		

			if (((Pers)(PersList[index])).Pers_Bral_StatovieElki)
				report += "\r\n     За статовые эльки: " + ((Pers)(PersList[index])).Dolg_za_StatovieElki.ToString() +
					" дт\r\n          + налог: " + ((Pers)(PersList[index])).Nalog_za_StatovieElki.ToString("F") + " дт\r\n";		

			if (((Pers)(PersList[index])).Pers_Bral_Chashki)
				report += "\r\n     За чашки и глотки: " + ((Pers)(PersList[index])).Dolg_za_Chashki.ToString() 
					+ " дт\r\n          + налог: " + ((Pers)(PersList[index])).Nalog_za_Chashki.ToString("F") + " дт\r\n";	

			// Orbs show only the debt, with no tax line, unlike the four categories above.
			if (((Pers)(PersList[index])).Pers_Bral_Orbi)
				report += "\r\n     За орбы: " + ((Pers)(PersList[index])).Dolg_za_Orbi.ToString() + " дт";


			// The "Казна должна" heading is written only when the character deposited fish or
			// furniture, so the heading never appears empty.
			if ((((Pers)(PersList[index])).Pers_Lozhil_Ribu_v_Kaznu) || (((Pers)(PersList[index])).Pers_Lozhil_Mebel_v_Kaznu))
			{
				report += "\r\n\r\nКазна должна:";

				if (((Pers)(PersList[index])).Pers_Lozhil_Ribu_v_Kaznu)
					report += "\r\n     За рыбу: " + ((Pers)(PersList[index])).Dolg_za_Vozvrashennuyu_Ribu.ToString() + " дт";	

				if (((Pers)(PersList[index])).Pers_Lozhil_Mebel_v_Kaznu)
					report += "\r\n     За мебель: " + ((Pers)(PersList[index])).Dolg_za_Vozvrashennuyu_Mebel.ToString() + " дт";	
			}

			// The debt totals close the money section, read from Pers rather than summed from the
			// lines above.
			report += OtchetItogo(index);

			return report;
		}// BuildPersMoneyReport()


		private static string PersNameShapka(int index)
		{
			string str = "";
			// Used as the first line of both the full and the short per-character block.
			str += "***** Персонаж: " + ((Pers)(PersList[index])).NickName + " *****";
			str += "\r\n\r\n";

			return str;
		}// PersNameShapka()!!


		// ---  ОТЧЕТ ПО КАЗНЕ ---
		public static string BuildKaznaReport()
		{
			// Reads all totals from the static Kazna and Nalog classes; only the tax on issued
			// money is computed here.
			string report = "";
 
			report += "Деньги:\r\n   из казны выдано: " + Kazna.vidanoDT.ToString() + " дт\r\n";
			// The tax figure is derived on the spot from the issued amount and the NalogDT
			// percentage, not read from a stored total.
			report += "          + " + Nalog.NalogDT.ToString() + "% налог: " + 
				(Kazna.vidanoDT*(Nalog.NalogDT/100)).ToString("F") + " дт\r\n" ;
			report += "   в казну поступило: " + Kazna.poluchenoDT.ToString() + " дт";

			report += "\r\n\r\nЭликсиры:\r\n";

			report += "   поступило: " + Kazna.pElixir_All_v_kaznu.ToString() + " шт\r\n";
			report += "   выдано или продано: " + Kazna.pElixir_All_iz_kazni.ToString() + " шт";

			report += "\r\n\r\nРыба:\r\n";

			report += "   поступило: " + Kazna.pFish_All_v_kaznu.ToString() + " шт\r\n";
			report += "   выдано или продано: " + Kazna.pFish_All_iz_kazni.ToString() + " шт";

			report += "\r\n\r\nПисьма:\r\n";

			report += "   поступило: " + Kazna.Letter_in.ToString() + " шт\r\n";
			// Only this last line ends with a line break, so the optional log-time block below
			// starts after one extra blank line.
			report += "   выдано или продано: " + Kazna.Letter_out.ToString() + " шт\r\n";


			// Gated by App_FirstAndLastLogDate, which is a separate flag from App_FirstAndLastDate
			// used for the per-character times.
			if (AppOptions.App_FirstAndLastLogDate)
			{
				report += "\r\n";
				report += "\r\nДополнительно:";
				report += "\r\n   Логи казны";
				// firsttime and lasttime are inserted through string concatenation, so whatever
				// their ToString returns is printed.
				report += "\r\n    с " + Kazna.firsttime;
				report += "\r\n   по " + Kazna.lasttime;
			}

			return report;
		}// BuildKaznaReport()!!


		// --- ПРАЙС ---
		private static string BuildPriceTable()
		{
			// Prints a single concatenated block listing the Price values in a fixed order; the
			// values come from Price, and this method does no calculation.
			string PriceString = "";
 
			PriceString += "\r\n\r\n===================================\r\n" + "Расчеты произведены по ценам:\r\n";

			// Each price except the last is followed by " дт" and a line break that begins the
			// next label, so the final " дт" closes the list.
			PriceString += "\r\nБелый день (чел усталость -20% ): " + Price.PriceChel_20.ToString() +
				" дт\r\nЭнергия (чел усталость -40%): " + Price.PriceChel_40.ToString() +
				" дт\r\nЛегкий путь (эльф усталость -20%): " + Price.PriceElf_20.ToString() +
				" дт\r\nВторое дыхание (эльф усталость -40%): " + Price.PriceElf_40.ToString() +
				" дт\r\nТрезвость (орк усталость -20%): " + Price.PriceOrk_20.ToString() +
				" дт\r\nПолная луна (орк усталость -40%): " + Price.PriceOrk_40.ToString() +
				" дт\r\nВяленый ерш: " + Price.PriceFishErsh.ToString() +
				" дт\r\nВяленая плотва: " + Price.PriceFishPlotva.ToString() +
				" дт\r\nВяленый карась: " + Price.PriceFishKaras.ToString() +
				" дт\r\nЖареный карп: " + Price.PriceFishKarp.ToString() + 
				" дт\r\nЖареная щука: " + Price.PriceFishShuka.ToString() +
				" дт\r\nЖареный сом: " + Price.PriceFishSom.ToString() +
				" дт\r\nКопченый осетр: " + Price.PriceFishOsetr.ToString() +
				" дт\r\nЧаша: " + Price.PriceChashka.ToString() +
				" дт\r\nГлоток: " + Price.PriceGlotok.ToString() +
				" дт\r\nСвирепый Воин (чел сила +3): " + Price.PriceChelSila3.ToString() + 
				" дт\r\nПреследование (чел ловкость +3): " + Price.PriceChelLovka3.ToString() + 
				" дт\r\nМомент Истины (чел удача +5): " + Price.PriceChelUdacha5.ToString() +
				" дт\r\nПлач Неразумных (эльф сила +3): " + Price.PriceElfSila3.ToString() +
				" дт\r\nЖивая Вода (эльф ловка +5): " + Price.PriceElfLovka5.ToString() +
				" дт\r\nРозовый Свет (эльф удача +3): " + Price.PriceElfUdacha3.ToString() +
				" дт\r\nНечистая Сила (орк сила +5): " + Price.PriceOrkSila5.ToString() +
				" дт\r\nУкус Пчелы: (орк ловка +3): " + Price.PriceOrkLovka3.ToString() +
				" дт\r\nМедвежья Песня (орк удача +3): " + Price.PriceOrkUdacha3.ToString() +
				" дт";

			PriceString += "\r\n===================================";

			return PriceString;
		}


		// --- НАЛОГИ ---
		private static string BuildNalogTable()
		{
			// Lists the Nalog values in a fixed order; the first two are percentages and the rest
			// are per-item amounts in дт.
			string NalogString = "";
 
			NalogString += "\r\n\r\n===================================\r\n" + "Использованы налоги:\r\n";

			// The "%" sign after each of the first two values opens the next line, which is why
			// those lines end in "%" while the item lines end in " дт".
			NalogString += "\r\nНалог, уплачиваемый казной при выдаче дт: " + Nalog.NalogDT.ToString() +
				"%\r\nНалог с сокланов за передачу дт из казны: " + Nalog.NalogZaPeredachuDT.ToString() +

				"%\r\nНалог за Белый день (чел усталость -20% ): " + Nalog.NalogChel_20.ToString() +
				" дт\r\nНалог за Энергия (чел усталость -40%): " + Nalog.NalogChel_40.ToString() +
				" дт\r\nНалог за Легкий путь (эльф усталость -20%): " + Nalog.NalogElf_20.ToString() +
				" дт\r\nНалог за Второе дыхание (эльф усталость -40%): " + Nalog.NalogElf_40.ToString() +
				" дт\r\nНалог за Трезвость (орк усталость -20%): " + Nalog.NalogOrk_20.ToString() +
				" дт\r\nНалог за Полная луна (орк усталость -40%): " + Nalog.NalogOrk_40.ToString() +

				" дт\r\nНалог за Вяленый ерш: " + Nalog.NalogFishErsh.ToString() +
				" дт\r\nНалог за Вяленая плотва: " + Nalog.NalogFishPlotva.ToString() +
				" дт\r\nНалог за Вяленый карась: " + Nalog.NalogFishKaras.ToString() +
				" дт\r\nНалог за Жареный карп: " + Nalog.NalogFishKarp.ToString() + 
				" дт\r\nНалог за Жареная щука: " + Nalog.NalogFishShuka.ToString() +
				" дт\r\nНалог за Жареный сом: " + Nalog.NalogFishSom.ToString() +
				" дт\r\nНалог за Копченый осетр: " + Nalog.NalogFishOsetr.ToString() +

				" дт\r\nНалог за Чаша: " + Nalog.NalogChashka.ToString() +
				" дт\r\nНалог за Глоток: " + Nalog.NalogGlotok.ToString() +

				" дт\r\nНалог за Свирепый Воин (чел сила +3): " + Nalog.NalogChelSila3.ToString() + 
				" дт\r\nНалог за Преследование (чел ловкость +3): " + Nalog.NalogChelLovka3.ToString() + 
				" дт\r\nНалог за Момент Истины (чел удача +5): " + Nalog.NalogChelUdacha5.ToString() +
				" дт\r\nНалог за Плач Неразумных (эльф сила +3): " + Nalog.NalogElfSila3.ToString() +
				" дт\r\nНалог за Живая Вода (эльф ловка +5): " + Nalog.NalogElfLovka5.ToString() +
				" дт\r\nНалог за Розовый Свет (эльф удача +3): " + Nalog.NalogElfUdacha3.ToString() +
				" дт\r\nНалог за Нечистая Сила (орк сила +5): " + Nalog.NalogOrkSila5.ToString() +
				" дт\r\nНалог за Укус Пчелы: (орк ловка +3): " + Nalog.NalogOrkLovka3.ToString() +
				" дт\r\nНалог за Медвежья Песня (орк удача +3): " + Nalog.NalogOrkUdacha3.ToString() +

				" дт\r\nНалог за Орб Голема: " + Nalog.NalogOrbGolema.ToString() + 
				" дт\r\nНалог за Орб Змеи: " + Nalog.NalogOrbZmei.ToString() + 
				" дт\r\nНалог за Орб Кислотника: " + Nalog.NalogOrbKislotnika.ToString() + 
				" дт\r\nНалог за Орб Лепрекона: " + Nalog.NalogOrbLeprekona.ToString() + 
				" дт\r\nНалог за Орб Чувств: " + Nalog.NalogOrbChuvstv.ToString() + 
				" дт\r\nНалог за Орб Порядка: " + Nalog.NalogOrbPoryadka.ToString() + 
				" дт\r\nНалог за Орб Природы: " + Nalog.NalogOrbPrirody.ToString() + 
				" дт\r\nНалог за Орб Равновесия: " + Nalog.NalogOrbRavnovesia.ToString() + 
				" дт\r\nНалог за Орб Разума: " + Nalog.NalogOrbRazuma.ToString() + 
				" дт\r\nНалог за Орб Хаоса: " + Nalog.NalogOrbXaosa.ToString() + " дт";

			NalogString += "\r\n===================================";

			return NalogString;
		}


		// --- ШАПКА ОТЧЕТА ---
		private static string BuildShapkaReporta()
		{
			string str = "";
			str += "\r\n";
			str += "======================================\r\n";	
			// DateTime.Now.ToString() uses the current culture's short date and long time format,
			// so the header differs between machines.
			str += "Отчет составлен " + DateTime.Now.ToString() + "\r\n";	
			// The version string comes from AppOptions, so the header always matches the running
			// build's setting.
			str += "Программой Казна клана " + AppOptions.AppVersion + "\r\n";	
			str += "Автор Valmenex \r\n";
			str += "======================================\r\n";	

			return str;
		}// BuildShapkaReporta()!!


		// --- УСТАЛКИ ---
		private static string OtchetUstalki(int index)
		{
			string str = "";
			// Each potion type is listed only when its count is positive; zero or negative counts
			// are skipped silently.
			if (((Pers)(PersList[index])).pChel_20 > 0)
				str += "\r\n     Белый день (усталость -20%): " + ((Pers)(PersList[index])).pChel_20.ToString() + " шт";
			if (((Pers)(PersList[index])).pChel_40 > 0)
				str += "\r\n     Энергия (усталость -40%): " + ((Pers)(PersList[index])).pChel_40.ToString() + " шт";
			if (((Pers)(PersList[index])).pOrk_20 > 0)
				str += "\r\n     Трезвость (усталость -20%): " + ((Pers)(PersList[index])).pOrk_20.ToString() + " шт";
			if (((Pers)(PersList[index])).pOrk_40 > 0)
				str += "\r\n     Полная луна (усталость -40%): " + ((Pers)(PersList[index])).pOrk_40.ToString() + " шт";
			if (((Pers)(PersList[index])).pElf_20 > 0)
				str += "\r\n     Легкий путь (усталость -20%): " + ((Pers)(PersList[index])).pElf_20.ToString() + " шт";
			if (((Pers)(PersList[index])).pElf_40 > 0)
				str += "\r\n     Второе дыхание (усталость -40%): " + ((Pers)(PersList[index])).pElf_40.ToString() + " шт";

			return str;
		}// OtchetUstalki()


		// --- РЫБА ---
		private static string OtchetFish(int index)
		{
			string str = "";
			// Counts here are items taken from the treasury; deposited fish are reported by
			// OtchetFishToKazna from separate fields.
			if (((Pers)(PersList[index])).pFishShuka > 0)
				str += "\r\n     Жареных щук: " + ((Pers)(PersList[index])).pFishShuka.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishKarp > 0)
				str += "\r\n     Жареных карпов: " + ((Pers)(PersList[index])).pFishKarp.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishSom > 0)
				str += "\r\n     Жареных сомов: " + ((Pers)(PersList[index])).pFishSom.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishErsh > 0)
				str += "\r\n     Вяленых ершей: " + ((Pers)(PersList[index])).pFishErsh.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishPlotva > 0)
				str += "\r\n     Вяленых плотв: " + ((Pers)(PersList[index])).pFishPlotva.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishKaras > 0)
				str += "\r\n     Вяленых карасей: " + ((Pers)(PersList[index])).pFishKaras.ToString() + " шт";
			if (((Pers)(PersList[index])).pFishOsetr > 0)
				str += "\r\n     Копченых осетров: " + ((Pers)(PersList[index])).pFishOsetr.ToString() + " шт";

			return str;
		}// OtchetFish()


		// --- СТАТОВЫЕ ЭЛИКСИРЫ ---
		private static string OtchetStatovie(int index)
		{
			string str = "";
			// Same positive-count rule as the other item helpers, one line per stat potion type.
			if (((Pers)(PersList[index])).pChelSila3 > 0)
				str += "\r\n     Свирепый Воин: " + ((Pers)(PersList[index])).pChelSila3.ToString() + " шт";
			if (((Pers)(PersList[index])).pChelLovka3 > 0)
				str += "\r\n     Преследование: " + ((Pers)(PersList[index])).pChelLovka3.ToString() + " шт";
			if (((Pers)(PersList[index])).pChelUdacha5 > 0)
				str += "\r\n     Момент Истины: " + ((Pers)(PersList[index])).pChelUdacha5.ToString() + " шт";
			if (((Pers)(PersList[index])).pOrkSila5 > 0)
				str += "\r\n     Нечистая Сила: " + ((Pers)(PersList[index])).pOrkSila5.ToString() + " шт";
			if (((Pers)(PersList[index])).pOrkLovka3 > 0)
				str += "\r\n     Укус Пчелы: " + ((Pers)(PersList[index])).pOrkLovka3.ToString() + " шт";
			if (((Pers)(PersList[index])).pOrkUdacha3 > 0)
				str += "\r\n     Медвежья Песня: " + ((Pers)(PersList[index])).pOrkUdacha3.ToString() + " шт";
			if (((Pers)(PersList[index])).pElfSila3 > 0)
				str += "\r\n     Плач Неразумных: " + ((Pers)(PersList[index])).pElfSila3.ToString() + " шт";
			if (((Pers)(PersList[index])).pElfLovka5 > 0)
				str += "\r\n     Живая Вода: " + ((Pers)(PersList[index])).pElfLovka5.ToString() + " шт";
			if (((Pers)(PersList[index])).pElfUdacha3 > 0)
				str += "\r\n     Розовый Свет: " + ((Pers)(PersList[index])).pElfUdacha3.ToString() + " шт";

			return str;
		}// OtchetStatovie()


		// --- ЧАШКИ И ГЛОТКИ ---
		private static string OtchetChashki(int index)
		{
			string str = "";
			// Cups and sips are listed separately, each only when its count is positive.
			if (((Pers)(PersList[index])).pChashka > 0)
				str += "\r\n     Чашек: " + ((Pers)(PersList[index])).pChashka.ToString() + " шт";
			if (((Pers)(PersList[index])).pGlotok > 0)
				str += "\r\n     Глотков: " + ((Pers)(PersList[index])).pGlotok.ToString() + " шт";

			return str;
		}// OtchetChashki()


		// --- РЫБА В КАЗНУ ---
		private static string OtchetFishToKazna(int index)
		{
			string str = "";
			// The heading depends on the deposit flag, not on the counts, so a set flag with all
			// counts zero prints the heading alone.
			if (((Pers)(PersList[index])).Pers_Lozhil_Ribu_v_Kaznu)
			{
				str += "\r\n";
				str += "\r\nПоложил рыбы в казну:";
			
				if (((Pers)(PersList[index])).p_vkaznu_FishShuka > 0)
					str += "\r\n     Жареных щук: " + ((Pers)(PersList[index])).p_vkaznu_FishShuka.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishKarp > 0)
					str += "\r\n     Жареных карпов: " + ((Pers)(PersList[index])).p_vkaznu_FishKarp.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishSom > 0)
					str += "\r\n     Жареных сомов: " + ((Pers)(PersList[index])).p_vkaznu_FishSom.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishErsh > 0)
					str += "\r\n     Вяленых ершей: " + ((Pers)(PersList[index])).p_vkaznu_FishErsh.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishPlotva > 0)
					str += "\r\n     Вяленых плотв: " + ((Pers)(PersList[index])).p_vkaznu_FishPlotva.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishKaras > 0)
					str += "\r\n     Вяленых карасей: " + ((Pers)(PersList[index])).p_vkaznu_FishKaras.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_FishOsetr > 0)
					str += "\r\n     Копченых осетров: " + ((Pers)(PersList[index])).p_vkaznu_FishOsetr.ToString() + " шт";
			}
			return str;
		}// OtchetFishToKazna()


		// --- МЕБЕЛЬ В КАЗНУ ---
		private static string OtchetMebelToKazna(int index)
		{
			string str = "";
			// Like the fish deposit section, the heading follows the flag and each furniture type
			// still needs a positive count to get a line.
			if (((Pers)(PersList[index])).Pers_Lozhil_Mebel_v_Kaznu)
			{
				str += "\r\n";
				str += "\r\nПоложил мебель в казну:";
				
				if (((Pers)(PersList[index])).p_vkaznu_Mebel_Stul > 0)
					str += "\r\n     Стульев: " + ((Pers)(PersList[index])).p_vkaznu_Mebel_Stul.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_Mebel_Lavka > 0)
					str += "\r\n     Лавок: " + ((Pers)(PersList[index])).p_vkaznu_Mebel_Lavka.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_Mebel_Kreslo > 0)
					str += "\r\n     Кресел: " + ((Pers)(PersList[index])).p_vkaznu_Mebel_Kreslo.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_Mebel_Stol > 0)
					str += "\r\n     Столов: " + ((Pers)(PersList[index])).p_vkaznu_Mebel_Stol.ToString() + " шт";

				if (((Pers)(PersList[index])).p_vkaznu_Mebel_Krovat > 0)
					str += "\r\n     Кроватей: " + ((Pers)(PersList[index])).p_vkaznu_Mebel_Krovat.ToString() + " шт";
			}
			return str;
		}// OtchetMebelToKazna()


		// --- ПИСЬМА ---
		private static string OtchetPisma(int index)
		{
			string str = "";
			// Deposited and withdrawn letters are both shown under one heading, each only when its
			// count is positive.
			if (((Pers)(PersList[index])).Pers_Peredeval_Pisma)
			{
				str += "\r\n";
				str += "\r\nПисьма:";
				if (((Pers)(PersList[index])).p_vkaznu_Pismo > 0)
					str += "\r\n     Положил в казну: " + ((Pers)(PersList[index])).p_vkaznu_Pismo.ToString() + " шт";
				if (((Pers)(PersList[index])).p_izkazni_Pismo > 0)
					str += "\r\n     Взял из казны: " + ((Pers)(PersList[index])).p_izkazni_Pismo.ToString() + " шт";
			}
			return str;
		}// OtchetPisma()


		// --- ОРБЫ ---
		private static string OtchetOrbi(int index)
		{
			string str = "";
			// Orb counts are printed as a number of times taken ("раз(а)") rather than pieces, one
			// line per orb type with a positive count.
			if (((Pers)(PersList[index])).Pers_Bral_Orbi)
			{
				str += "\r\n";
				str += "\r\nОрбы:";
				if (((Pers)(PersList[index])).p_Orb_Golema > 0)
					str += "\r\n     Брал орб голема: " + ((Pers)(PersList[index])).p_Orb_Golema.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Zmei > 0)
					str += "\r\n     Брал орб змеи: " + ((Pers)(PersList[index])).p_Orb_Zmei.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Kislotnika > 0)
					str += "\r\n     Брал орб кислотника: " + ((Pers)(PersList[index])).p_Orb_Kislotnika.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Leprekona > 0)
					str += "\r\n     Брал орб лепрекона: " + ((Pers)(PersList[index])).p_Orb_Leprekona.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Chuvstv > 0)
					str += "\r\n     Брал орб чувств: " + ((Pers)(PersList[index])).p_Orb_Chuvstv.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Poryadka > 0)
					str += "\r\n     Брал орб порядка: " + ((Pers)(PersList[index])).p_Orb_Poryadka.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Prirody > 0)
					str += "\r\n     Брал орб природы: " + ((Pers)(PersList[index])).p_Orb_Prirody.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Ravnovesia > 0)
					str += "\r\n     Брал орб равновесия: " + ((Pers)(PersList[index])).p_Orb_Ravnovesia.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Razuma > 0)
					str += "\r\n     Брал орб разума: " + ((Pers)(PersList[index])).p_Orb_Razuma.ToString() + " раз(а)";
				if (((Pers)(PersList[index])).p_Orb_Xaosa > 0)
					str += "\r\n     Брал орб хаоса: " + ((Pers)(PersList[index])).p_Orb_Xaosa.ToString() + " раз(а)";
			}
			return str;
		}// OtchetOrbi()


		// --- ДОПОЛНИТЕЛЬНОЕ ---
		private static string Допольнительно(int index)
		{
			string str = "";
			// Prints the character's first and last appearance in the log only when this option is
			// on.
			if (AppOptions.App_FirstAndLastDate)
			{
				str += "\r\n";
				str += "\r\nДополнительно:";
				str += "\r\n     персонаж присутствует в логе";
				str += "\r\n      с " + ((Pers)(PersList[index])).firsttime;
				str += "\r\n     по " + ((Pers)(PersList[index])).lasttime;
			}
			return str;
		}// Допольнительно()!!


		// --- ПОЛУЧЕНИЕ И СДАЧА ДЕНЕГ ---
		private static string OtchetMoney(int index)
		{
			string str = "";
			str += "Деньги:";
			// Dolg_za_DT is the total money taken; the tax line below always prints, even when the
			// tax is zero.
			str += "\r\n     Взял из казны всего: " + ((Pers)(PersList[index])).Dolg_za_DT.ToString() + " дт";
			str += "\r\n          + " + Nalog.NalogDT.ToString() + "% налог: " +  
				((Pers)(PersList[index])).Nalog_za_DT.ToString("F") + " дт";
			// The transfer tax line is printed only for a positive percentage, so a zero or
			// negative setting hides it.
			if (Nalog.NalogZaPeredachuDT > 0)
			{
				str += "\r\n          + " + Nalog.NalogZaPeredachuDT.ToString() + "% налог за передачу дт: " +  
					((Pers)(PersList[index])).Nalog_za_PeredachuDT.ToString("F") + " дт";
			}
			// Money deposited is shown as-is, and any offset against the debt is left to the Pers
			// totals printed by OtchetItogo.
			str += "\r\n     Положил в казну всего: " + ((Pers)(PersList[index])).polojilDT.ToString() + " дт"; 
			return str;
		}// OtchetMoney()!!


		// --- ИТОГО ---
		private static string OtchetItogo(int index)
		{
			string str = "";
			// Prints the debt without the money taken from and put into the treasury first, then
			// the full total, both read from Pers.
			str += "\r\n\r\nДолг без учета взятых и положенных денег в казну: " 
				+ ((Pers)(PersList[index])).Dolg_Summary_bez_kazni.ToString("F") + " дт";

			str += "\r\n\r\nИтого: ";

			// A negative total means the treasury owes the character, and its absolute value is
			// printed: -30 prints as "Казна должна персонажу: 30.00 дт" when two decimals are the
			// culture's default.
			if (((Pers)(PersList[index])).Dolg_Summary >= 0)
				{
					str += "\r\n     Общий долг в казну: " + ((Pers)(PersList[index])).Dolg_Summary.ToString("F") + " дт";
				}
				else
				{
					//если перс чего-то положил в казну и это надо вычесть из суммы
					str += "\r\n     Казна должна персонажу: " + 
						Math.Abs(((Pers)(PersList[index])).Dolg_Summary).ToString("F") + " дт";
				}
			return str;
		}// OtchetItogo()!!


		// Записывает в файл отчет
		private static void WriteReportToFile(string report, string filename)
		{
			// This StreamWriter constructor creates the file or overwrites an existing one,
			// writing UTF-8 by default, and throws if the path is invalid or not writable.
			StreamWriter sw = new StreamWriter(filename);
			sw.Write(report);
			// Close flushes the buffered text to disk; the method has no try/finally, so the
			// writer is closed only when Write succeeds.
			sw.Close();
		}// WriteReportToFile()
	}//Report!!
}
