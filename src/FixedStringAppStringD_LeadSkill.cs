/// <summary>
/// Defines a fixed set of identifiers for lead-skill strings: the nested ID enum gives each of 634
/// names an explicit integer value, and STRING_COUNT records how many names there are. The values
/// rise in separate contiguous runs with gaps between them, so the names count from 001 to 634
/// while the values run from 1303 to 11612. Nothing here checks that the two stay in step, so
/// adding, removing or renumbering a member means updating STRING_COUNT and keeping the existing
/// values unchanged.
/// </summary>
public class FixedStringAppStringD_LeadSkill
{
	/// <summary>
	/// Equals the number of ID members (Le_Skill001 through Le_Skill634), not the width of their
	/// value range; that range spans 11612 - 1303 + 1 = 10310 integers, so an array of STRING_COUNT
	/// elements indexed directly by an ID value would be out of bounds for every member, for
	/// example index 1303 against a length of 634.
	/// </summary>
	public const int STRING_COUNT = 634;

	/// <summary>
	/// Every member has an explicit value and the underlying type is the default int, so
	/// default(ID) is 0, which matches no named member; values that fall in a gap, such as
	/// (ID)1308, are valid ID values with no name, and Enum.IsDefined returns false for them.
	/// Values are strictly increasing and none repeats.
	/// </summary>
	public enum ID
	{
		/// <summary>
		/// First run: names 001 to 005 map to the five consecutive values 1303 through 1307.
		/// </summary>
		Le_Skill001 = 1303,

		Le_Skill002 = 1304,

		Le_Skill003 = 1305,

		Le_Skill004 = 1306,

		Le_Skill005 = 1307,

		/// <summary>
		/// Second run starts here after a gap of 1422 values: names 006 to 131 cover 2730 through
		/// 2855, which is 126 names for 126 values, so within the run the value is 2724 plus the
		/// name's number (for Le_Skill050, 2724 + 50 = 2774).
		/// </summary>
		Le_Skill006 = 2730,

		Le_Skill007 = 2731,

		Le_Skill008 = 2732,

		Le_Skill009 = 2733,

		Le_Skill010 = 2734,

		Le_Skill011 = 2735,

		Le_Skill012 = 2736,

		Le_Skill013 = 2737,

		Le_Skill014 = 2738,

		Le_Skill015 = 2739,

		Le_Skill016 = 2740,

		Le_Skill017 = 2741,

		Le_Skill018 = 2742,

		Le_Skill019 = 2743,

		Le_Skill020 = 2744,

		Le_Skill021 = 2745,

		Le_Skill022 = 2746,

		Le_Skill023 = 2747,

		Le_Skill024 = 2748,

		Le_Skill025 = 2749,

		Le_Skill026 = 2750,

		Le_Skill027 = 2751,

		Le_Skill028 = 2752,

		Le_Skill029 = 2753,

		Le_Skill030 = 2754,

		Le_Skill031 = 2755,

		Le_Skill032 = 2756,

		Le_Skill033 = 2757,

		Le_Skill034 = 2758,

		Le_Skill035 = 2759,

		Le_Skill036 = 2760,

		Le_Skill037 = 2761,

		Le_Skill038 = 2762,

		Le_Skill039 = 2763,

		Le_Skill040 = 2764,

		Le_Skill041 = 2765,

		Le_Skill042 = 2766,

		Le_Skill043 = 2767,

		Le_Skill044 = 2768,

		Le_Skill045 = 2769,

		Le_Skill046 = 2770,

		Le_Skill047 = 2771,

		Le_Skill048 = 2772,

		Le_Skill049 = 2773,

		Le_Skill050 = 2774,

		Le_Skill051 = 2775,

		Le_Skill052 = 2776,

		Le_Skill053 = 2777,

		Le_Skill054 = 2778,

		Le_Skill055 = 2779,

		Le_Skill056 = 2780,

		Le_Skill057 = 2781,

		Le_Skill058 = 2782,

		Le_Skill059 = 2783,

		Le_Skill060 = 2784,

		Le_Skill061 = 2785,

		Le_Skill062 = 2786,

		Le_Skill063 = 2787,

		Le_Skill064 = 2788,

		Le_Skill065 = 2789,

		Le_Skill066 = 2790,

		Le_Skill067 = 2791,

		Le_Skill068 = 2792,

		Le_Skill069 = 2793,

		Le_Skill070 = 2794,

		Le_Skill071 = 2795,

		Le_Skill072 = 2796,

		Le_Skill073 = 2797,

		Le_Skill074 = 2798,

		Le_Skill075 = 2799,

		Le_Skill076 = 2800,

		Le_Skill077 = 2801,

		Le_Skill078 = 2802,

		Le_Skill079 = 2803,

		Le_Skill080 = 2804,

		Le_Skill081 = 2805,

		Le_Skill082 = 2806,

		Le_Skill083 = 2807,

		Le_Skill084 = 2808,

		Le_Skill085 = 2809,

		Le_Skill086 = 2810,

		Le_Skill087 = 2811,

		Le_Skill088 = 2812,

		Le_Skill089 = 2813,

		Le_Skill090 = 2814,

		Le_Skill091 = 2815,

		Le_Skill092 = 2816,

		Le_Skill093 = 2817,

		Le_Skill094 = 2818,

		Le_Skill095 = 2819,

		Le_Skill096 = 2820,

		Le_Skill097 = 2821,

		Le_Skill098 = 2822,

		Le_Skill099 = 2823,

		Le_Skill100 = 2824,

		Le_Skill101 = 2825,

		Le_Skill102 = 2826,

		Le_Skill103 = 2827,

		Le_Skill104 = 2828,

		Le_Skill105 = 2829,

		Le_Skill106 = 2830,

		Le_Skill107 = 2831,

		Le_Skill108 = 2832,

		Le_Skill109 = 2833,

		Le_Skill110 = 2834,

		Le_Skill111 = 2835,

		Le_Skill112 = 2836,

		Le_Skill113 = 2837,

		Le_Skill114 = 2838,

		Le_Skill115 = 2839,

		Le_Skill116 = 2840,

		Le_Skill117 = 2841,

		Le_Skill118 = 2842,

		Le_Skill119 = 2843,

		Le_Skill120 = 2844,

		Le_Skill121 = 2845,

		Le_Skill122 = 2846,

		Le_Skill123 = 2847,

		Le_Skill124 = 2848,

		Le_Skill125 = 2849,

		Le_Skill126 = 2850,

		Le_Skill127 = 2851,

		Le_Skill128 = 2852,

		Le_Skill129 = 2853,

		Le_Skill130 = 2854,

		Le_Skill131 = 2855,

		/// <summary>
		/// Another gap: names 132 to 137 take 3607 to 3612. This offset no longer matches the
		/// previous run, so a name's value can't be worked out from its number with one formula
		/// across runs.
		/// </summary>
		Le_Skill132 = 3607,

		Le_Skill133 = 3608,

		Le_Skill134 = 3609,

		Le_Skill135 = 3610,

		Le_Skill136 = 3611,

		Le_Skill137 = 3612,

		Le_Skill138 = 3649,

		Le_Skill139 = 3650,

		Le_Skill140 = 3651,

		Le_Skill141 = 3652,

		Le_Skill142 = 3702,

		Le_Skill143 = 3703,

		Le_Skill144 = 3704,

		Le_Skill145 = 3705,

		Le_Skill146 = 3706,

		Le_Skill147 = 3707,

		Le_Skill148 = 3708,

		Le_Skill149 = 3709,

		Le_Skill150 = 3710,

		Le_Skill151 = 3711,

		Le_Skill152 = 3712,

		Le_Skill153 = 3713,

		Le_Skill154 = 3714,

		/// <summary>
		/// Le_Skill155 is a run of a single value, 4011, with gaps on both sides (3714 before and
		/// 4046 after).
		/// </summary>
		Le_Skill155 = 4011,

		Le_Skill156 = 4046,

		Le_Skill157 = 4047,

		Le_Skill158 = 4048,

		Le_Skill159 = 4049,

		Le_Skill160 = 4050,

		Le_Skill161 = 4051,

		Le_Skill162 = 4052,

		Le_Skill163 = 4053,

		Le_Skill164 = 4054,

		Le_Skill165 = 4055,

		Le_Skill166 = 4154,

		Le_Skill167 = 4155,

		/// <summary>
		/// Names 168 to 208 cover 4205 through 4245, which is 41 consecutive values; the next run
		/// resumes at 4263, leaving 4246 to 4262 unnamed.
		/// </summary>
		Le_Skill168 = 4205,

		Le_Skill169 = 4206,

		Le_Skill170 = 4207,

		Le_Skill171 = 4208,

		Le_Skill172 = 4209,

		Le_Skill173 = 4210,

		Le_Skill174 = 4211,

		Le_Skill175 = 4212,

		Le_Skill176 = 4213,

		Le_Skill177 = 4214,

		Le_Skill178 = 4215,

		Le_Skill179 = 4216,

		Le_Skill180 = 4217,

		Le_Skill181 = 4218,

		Le_Skill182 = 4219,

		Le_Skill183 = 4220,

		Le_Skill184 = 4221,

		Le_Skill185 = 4222,

		Le_Skill186 = 4223,

		Le_Skill187 = 4224,

		Le_Skill188 = 4225,

		Le_Skill189 = 4226,

		Le_Skill190 = 4227,

		Le_Skill191 = 4228,

		Le_Skill192 = 4229,

		Le_Skill193 = 4230,

		Le_Skill194 = 4231,

		Le_Skill195 = 4232,

		Le_Skill196 = 4233,

		Le_Skill197 = 4234,

		Le_Skill198 = 4235,

		Le_Skill199 = 4236,

		Le_Skill200 = 4237,

		Le_Skill201 = 4238,

		Le_Skill202 = 4239,

		Le_Skill203 = 4240,

		Le_Skill204 = 4241,

		Le_Skill205 = 4242,

		Le_Skill206 = 4243,

		Le_Skill207 = 4244,

		Le_Skill208 = 4245,

		Le_Skill209 = 4263,

		Le_Skill210 = 4264,

		Le_Skill211 = 4265,

		Le_Skill212 = 4266,

		/// <summary>
		/// Names 213 to 253 take 4761 through 4801, again 41 values, so within this run the value
		/// is 4548 plus the name's number (Le_Skill213 is 4548 + 213 = 4761).
		/// </summary>
		Le_Skill213 = 4761,

		Le_Skill214 = 4762,

		Le_Skill215 = 4763,

		Le_Skill216 = 4764,

		Le_Skill217 = 4765,

		Le_Skill218 = 4766,

		Le_Skill219 = 4767,

		Le_Skill220 = 4768,

		Le_Skill221 = 4769,

		Le_Skill222 = 4770,

		Le_Skill223 = 4771,

		Le_Skill224 = 4772,

		Le_Skill225 = 4773,

		Le_Skill226 = 4774,

		Le_Skill227 = 4775,

		Le_Skill228 = 4776,

		Le_Skill229 = 4777,

		Le_Skill230 = 4778,

		Le_Skill231 = 4779,

		Le_Skill232 = 4780,

		Le_Skill233 = 4781,

		Le_Skill234 = 4782,

		Le_Skill235 = 4783,

		Le_Skill236 = 4784,

		Le_Skill237 = 4785,

		Le_Skill238 = 4786,

		Le_Skill239 = 4787,

		Le_Skill240 = 4788,

		Le_Skill241 = 4789,

		Le_Skill242 = 4790,

		Le_Skill243 = 4791,

		Le_Skill244 = 4792,

		Le_Skill245 = 4793,

		Le_Skill246 = 4794,

		Le_Skill247 = 4795,

		Le_Skill248 = 4796,

		Le_Skill249 = 4797,

		Le_Skill250 = 4798,

		Le_Skill251 = 4799,

		Le_Skill252 = 4800,

		Le_Skill253 = 4801,

		Le_Skill254 = 4854,

		Le_Skill255 = 4855,

		Le_Skill256 = 4856,

		Le_Skill257 = 4857,

		Le_Skill258 = 4858,

		Le_Skill259 = 4859,

		Le_Skill260 = 4860,

		Le_Skill261 = 4861,

		Le_Skill262 = 4862,

		Le_Skill263 = 4863,

		Le_Skill264 = 4864,

		Le_Skill265 = 4865,

		/// <summary>
		/// Runs become short here: 5653 to 5656 for names 266 to 269, then 5770 to 5779 for names
		/// 270 to 279.
		/// </summary>
		Le_Skill266 = 5653,

		Le_Skill267 = 5654,

		Le_Skill268 = 5655,

		Le_Skill269 = 5656,

		Le_Skill270 = 5770,

		Le_Skill271 = 5771,

		Le_Skill272 = 5772,

		Le_Skill273 = 5773,

		Le_Skill274 = 5774,

		Le_Skill275 = 5775,

		Le_Skill276 = 5776,

		Le_Skill277 = 5777,

		Le_Skill278 = 5778,

		Le_Skill279 = 5779,

		Le_Skill280 = 5903,

		Le_Skill281 = 5904,

		Le_Skill282 = 5940,

		Le_Skill283 = 5941,

		Le_Skill284 = 5942,

		Le_Skill285 = 5943,

		Le_Skill286 = 5944,

		Le_Skill287 = 5945,

		Le_Skill288 = 5946,

		Le_Skill289 = 5947,

		Le_Skill290 = 5948,

		Le_Skill291 = 6219,

		Le_Skill292 = 6220,

		Le_Skill293 = 6221,

		Le_Skill294 = 6222,

		Le_Skill295 = 6223,

		Le_Skill296 = 6224,

		Le_Skill297 = 6225,

		Le_Skill298 = 6226,

		Le_Skill299 = 6227,

		/// <summary>
		/// Two-member run 6347 and 6348 for names 300 and 301, between runs ending at 6227 and
		/// starting at 6461.
		/// </summary>
		Le_Skill300 = 6347,

		Le_Skill301 = 6348,

		Le_Skill302 = 6461,

		Le_Skill303 = 6462,

		Le_Skill304 = 6463,

		Le_Skill305 = 6464,

		Le_Skill306 = 6465,

		Le_Skill307 = 6466,

		Le_Skill308 = 6511,

		Le_Skill309 = 6512,

		Le_Skill310 = 6513,

		Le_Skill311 = 6672,

		Le_Skill312 = 6673,

		Le_Skill313 = 6674,

		Le_Skill314 = 6675,

		Le_Skill315 = 6676,

		Le_Skill316 = 6677,

		Le_Skill317 = 6678,

		Le_Skill318 = 6679,

		Le_Skill319 = 6680,

		/// <summary>
		/// Le_Skill320 is a single value, 6723, between the run that ends at 6680 and the run that
		/// starts at 6774.
		/// </summary>
		Le_Skill320 = 6723,

		Le_Skill321 = 6774,

		Le_Skill322 = 6775,

		Le_Skill323 = 6776,

		Le_Skill324 = 6777,

		Le_Skill325 = 6778,

		Le_Skill326 = 6779,

		Le_Skill327 = 6780,

		Le_Skill328 = 6781,

		Le_Skill329 = 6782,

		Le_Skill330 = 6783,

		Le_Skill331 = 6784,

		Le_Skill332 = 6785,

		Le_Skill333 = 6925,

		Le_Skill334 = 6926,

		Le_Skill335 = 6957,

		Le_Skill336 = 6958,

		Le_Skill337 = 6959,

		Le_Skill338 = 7002,

		Le_Skill339 = 7003,

		Le_Skill340 = 7004,

		Le_Skill341 = 7005,

		Le_Skill342 = 7006,

		Le_Skill343 = 7007,

		Le_Skill344 = 7008,

		Le_Skill345 = 7009,

		Le_Skill346 = 7010,

		/// <summary>
		/// Names 347 to 354 take 7324 through 7331, eight values.
		/// </summary>
		Le_Skill347 = 7324,

		Le_Skill348 = 7325,

		Le_Skill349 = 7326,

		Le_Skill350 = 7327,

		Le_Skill351 = 7328,

		Le_Skill352 = 7329,

		Le_Skill353 = 7330,

		Le_Skill354 = 7331,

		Le_Skill355 = 7495,

		Le_Skill356 = 7496,

		Le_Skill357 = 7497,

		Le_Skill358 = 7498,

		Le_Skill359 = 7499,

		Le_Skill360 = 7500,

		Le_Skill361 = 7501,

		Le_Skill362 = 7502,

		Le_Skill363 = 7503,

		Le_Skill364 = 7504,

		Le_Skill365 = 7561,

		Le_Skill366 = 7562,

		Le_Skill367 = 7563,

		Le_Skill368 = 7564,

		Le_Skill369 = 7565,

		Le_Skill370 = 7713,

		Le_Skill371 = 7714,

		Le_Skill372 = 7715,

		Le_Skill373 = 7810,

		Le_Skill374 = 7811,

		Le_Skill375 = 7812,

		Le_Skill376 = 7813,

		Le_Skill377 = 7814,

		Le_Skill378 = 7815,

		Le_Skill379 = 7831,

		Le_Skill380 = 7832,

		Le_Skill381 = 7833,

		/// <summary>
		/// Names 382 and 383 are 8028 and 8029; the next run, for names 384 to 392, starts at 8071.
		/// </summary>
		Le_Skill382 = 8028,

		Le_Skill383 = 8029,

		Le_Skill384 = 8071,

		Le_Skill385 = 8072,

		Le_Skill386 = 8073,

		Le_Skill387 = 8074,

		Le_Skill388 = 8075,

		Le_Skill389 = 8076,

		Le_Skill390 = 8077,

		Le_Skill391 = 8078,

		Le_Skill392 = 8079,

		Le_Skill393 = 8204,

		Le_Skill394 = 8205,

		Le_Skill395 = 8206,

		Le_Skill396 = 8207,

		Le_Skill397 = 8208,

		Le_Skill398 = 8209,

		Le_Skill399 = 8238,

		Le_Skill400 = 8239,

		Le_Skill401 = 8240,

		Le_Skill402 = 8329,

		Le_Skill403 = 8330,

		Le_Skill404 = 8355,

		Le_Skill405 = 8356,

		Le_Skill406 = 8357,

		/// <summary>
		/// Names 407 to 426 cover 8440 through 8459, a run of 20 consecutive values.
		/// </summary>
		Le_Skill407 = 8440,

		Le_Skill408 = 8441,

		Le_Skill409 = 8442,

		Le_Skill410 = 8443,

		Le_Skill411 = 8444,

		Le_Skill412 = 8445,

		Le_Skill413 = 8446,

		Le_Skill414 = 8447,

		Le_Skill415 = 8448,

		Le_Skill416 = 8449,

		Le_Skill417 = 8450,

		Le_Skill418 = 8451,

		Le_Skill419 = 8452,

		Le_Skill420 = 8453,

		Le_Skill421 = 8454,

		Le_Skill422 = 8455,

		Le_Skill423 = 8456,

		Le_Skill424 = 8457,

		Le_Skill425 = 8458,

		Le_Skill426 = 8459,

		Le_Skill427 = 8695,

		Le_Skill428 = 8696,

		/// <summary>
		/// Names 429 to 438 take 9083 through 9092, and names 439 to 448 resume at 9203; each of
		/// these two runs has ten values.
		/// </summary>
		Le_Skill429 = 9083,

		Le_Skill430 = 9084,

		Le_Skill431 = 9085,

		Le_Skill432 = 9086,

		Le_Skill433 = 9087,

		Le_Skill434 = 9088,

		Le_Skill435 = 9089,

		Le_Skill436 = 9090,

		Le_Skill437 = 9091,

		Le_Skill438 = 9092,

		Le_Skill439 = 9203,

		Le_Skill440 = 9204,

		Le_Skill441 = 9205,

		Le_Skill442 = 9206,

		Le_Skill443 = 9207,

		Le_Skill444 = 9208,

		Le_Skill445 = 9209,

		Le_Skill446 = 9210,

		Le_Skill447 = 9211,

		Le_Skill448 = 9212,

		Le_Skill449 = 9383,

		Le_Skill450 = 9384,

		Le_Skill451 = 9385,

		/// <summary>
		/// Names 452 to 468 take 9530 through 9546, 17 values.
		/// </summary>
		Le_Skill452 = 9530,

		Le_Skill453 = 9531,

		Le_Skill454 = 9532,

		Le_Skill455 = 9533,

		Le_Skill456 = 9534,

		Le_Skill457 = 9535,

		Le_Skill458 = 9536,

		Le_Skill459 = 9537,

		Le_Skill460 = 9538,

		Le_Skill461 = 9539,

		Le_Skill462 = 9540,

		Le_Skill463 = 9541,

		Le_Skill464 = 9542,

		Le_Skill465 = 9543,

		Le_Skill466 = 9544,

		Le_Skill467 = 9545,

		Le_Skill468 = 9546,

		Le_Skill469 = 9727,

		Le_Skill470 = 9728,

		Le_Skill471 = 9729,

		Le_Skill472 = 9730,

		Le_Skill473 = 9731,

		Le_Skill474 = 9732,

		Le_Skill475 = 9733,

		Le_Skill476 = 9734,

		Le_Skill477 = 9735,

		Le_Skill478 = 9736,

		Le_Skill479 = 9737,

		Le_Skill480 = 9738,

		Le_Skill481 = 9739,

		Le_Skill482 = 9740,

		/// <summary>
		/// Values pass 10000 from here on, still within int. Names 483 to 513 take 10115 through
		/// 10145, the longest run after the second (31 values).
		/// </summary>
		Le_Skill483 = 10115,

		Le_Skill484 = 10116,

		Le_Skill485 = 10117,

		Le_Skill486 = 10118,

		Le_Skill487 = 10119,

		Le_Skill488 = 10120,

		Le_Skill489 = 10121,

		Le_Skill490 = 10122,

		Le_Skill491 = 10123,

		Le_Skill492 = 10124,

		Le_Skill493 = 10125,

		Le_Skill494 = 10126,

		Le_Skill495 = 10127,

		Le_Skill496 = 10128,

		Le_Skill497 = 10129,

		Le_Skill498 = 10130,

		Le_Skill499 = 10131,

		Le_Skill500 = 10132,

		Le_Skill501 = 10133,

		Le_Skill502 = 10134,

		Le_Skill503 = 10135,

		Le_Skill504 = 10136,

		Le_Skill505 = 10137,

		Le_Skill506 = 10138,

		Le_Skill507 = 10139,

		Le_Skill508 = 10140,

		Le_Skill509 = 10141,

		Le_Skill510 = 10142,

		Le_Skill511 = 10143,

		Le_Skill512 = 10144,

		Le_Skill513 = 10145,

		/// <summary>
		/// Names 514 to 527 take 10324 through 10337, fourteen values.
		/// </summary>
		Le_Skill514 = 10324,

		Le_Skill515 = 10325,

		Le_Skill516 = 10326,

		Le_Skill517 = 10327,

		Le_Skill518 = 10328,

		Le_Skill519 = 10329,

		Le_Skill520 = 10330,

		Le_Skill521 = 10331,

		Le_Skill522 = 10332,

		Le_Skill523 = 10333,

		Le_Skill524 = 10334,

		Le_Skill525 = 10335,

		Le_Skill526 = 10336,

		Le_Skill527 = 10337,

		Le_Skill528 = 10503,

		Le_Skill529 = 10504,

		Le_Skill530 = 10505,

		Le_Skill531 = 10506,

		Le_Skill532 = 10507,

		Le_Skill533 = 10508,

		Le_Skill534 = 10572,

		Le_Skill535 = 10573,

		Le_Skill536 = 10574,

		Le_Skill537 = 10575,

		Le_Skill538 = 10576,

		Le_Skill539 = 10577,

		Le_Skill540 = 10578,

		/// <summary>
		/// Names 541 to 555 take 10826 through 10840, fifteen values.
		/// </summary>
		Le_Skill541 = 10826,

		Le_Skill542 = 10827,

		Le_Skill543 = 10828,

		Le_Skill544 = 10829,

		Le_Skill545 = 10830,

		Le_Skill546 = 10831,

		Le_Skill547 = 10832,

		Le_Skill548 = 10833,

		Le_Skill549 = 10834,

		Le_Skill550 = 10835,

		Le_Skill551 = 10836,

		Le_Skill552 = 10837,

		Le_Skill553 = 10838,

		Le_Skill554 = 10839,

		Le_Skill555 = 10840,

		/// <summary>
		/// Names 556 to 578 take 11025 through 11047, 23 values.
		/// </summary>
		Le_Skill556 = 11025,

		Le_Skill557 = 11026,

		Le_Skill558 = 11027,

		Le_Skill559 = 11028,

		Le_Skill560 = 11029,

		Le_Skill561 = 11030,

		Le_Skill562 = 11031,

		Le_Skill563 = 11032,

		Le_Skill564 = 11033,

		Le_Skill565 = 11034,

		Le_Skill566 = 11035,

		Le_Skill567 = 11036,

		Le_Skill568 = 11037,

		Le_Skill569 = 11038,

		Le_Skill570 = 11039,

		Le_Skill571 = 11040,

		Le_Skill572 = 11041,

		Le_Skill573 = 11042,

		Le_Skill574 = 11043,

		Le_Skill575 = 11044,

		Le_Skill576 = 11045,

		Le_Skill577 = 11046,

		Le_Skill578 = 11047,

		Le_Skill579 = 11175,

		Le_Skill580 = 11176,

		Le_Skill581 = 11177,

		Le_Skill582 = 11178,

		Le_Skill583 = 11179,

		Le_Skill584 = 11180,

		Le_Skill585 = 11181,

		Le_Skill586 = 11182,

		Le_Skill587 = 11183,

		Le_Skill588 = 11184,

		Le_Skill589 = 11185,

		Le_Skill590 = 11186,

		Le_Skill591 = 11187,

		/// <summary>
		/// Names 592 to 619 take 11319 through 11346, 28 consecutive values.
		/// </summary>
		Le_Skill592 = 11319,

		Le_Skill593 = 11320,

		Le_Skill594 = 11321,

		Le_Skill595 = 11322,

		Le_Skill596 = 11323,

		Le_Skill597 = 11324,

		Le_Skill598 = 11325,

		Le_Skill599 = 11326,

		Le_Skill600 = 11327,

		Le_Skill601 = 11328,

		Le_Skill602 = 11329,

		Le_Skill603 = 11330,

		Le_Skill604 = 11331,

		Le_Skill605 = 11332,

		Le_Skill606 = 11333,

		Le_Skill607 = 11334,

		Le_Skill608 = 11335,

		Le_Skill609 = 11336,

		Le_Skill610 = 11337,

		Le_Skill611 = 11338,

		Le_Skill612 = 11339,

		Le_Skill613 = 11340,

		Le_Skill614 = 11341,

		Le_Skill615 = 11342,

		Le_Skill616 = 11343,

		Le_Skill617 = 11344,

		Le_Skill618 = 11345,

		Le_Skill619 = 11346,

		/// <summary>
		/// Last run: names 620 to 634 take 11598 through 11612, fifteen values. A new member added
		/// after this one needs a value above 11612 to keep the ascending order, and STRING_COUNT
		/// then has to become 635.
		/// </summary>
		Le_Skill620 = 11598,

		Le_Skill621 = 11599,

		Le_Skill622 = 11600,

		Le_Skill623 = 11601,

		Le_Skill624 = 11602,

		Le_Skill625 = 11603,

		Le_Skill626 = 11604,

		Le_Skill627 = 11605,

		Le_Skill628 = 11606,

		Le_Skill629 = 11607,

		Le_Skill630 = 11608,

		Le_Skill631 = 11609,

		Le_Skill632 = 11610,

		Le_Skill633 = 11611,

		/// <summary>
		/// Highest name and highest value; it is the 634th member, which is why STRING_COUNT is
		/// 634.
		/// </summary>
		Le_Skill634 = 11612
	}
}
