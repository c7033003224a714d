/*
 * Lists birth countries as explicitly numbered members, each with a German display name in a
 * System.ComponentModel Description attribute. The numbers are not contiguous: countries fall into
 * blocks by continent, with Europe at 121–181, Africa at 221–291, the Americas at 320–371, Asia at
 * 411–483 and Oceania at 523–545, and non-country entries follow at 994–999. Only Deutschland is
 * 0, so it is also the value of any unset field. Integers in the gaps can be cast to this type but
 * match no member, and changing a number changes what every integer already cast to this type
 * means.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// ToString yields member names such as Daenemark, not the description text, so the umlauts and
    /// the "inkl." notes exist only in the attributes.
    /// </summary>
    public enum Geburtslaender
    {
        /// <summary>
        /// Deutschland is 0, apart from the foreign blocks, so a new or zeroed field reads as
        /// Deutschland rather than unknown; the explicit no-answer value is OhneAngabe (999).
        /// </summary>
        [Description("Deutschland")]
        Deutschland = 0,
        /// <summary>
        /// The European block starts at 121. The values 132, 133, 138, 159, 162 and 171–180 have no
        /// member, so Enum.IsDefined returns false for them.
        /// </summary>
        [Description("Albanien")]
        Albanien = 121,
        [Description("Bosnien und Herzegowina")]
        BosnienUndHerzegowina = 122,
        [Description("Andorra")]
        Andorra = 123,
        [Description("Belgien")]
        Belgien = 124,
        [Description("Bulgarien")]
        Bulgarien = 125,
        /// <summary>
        /// The description names a territory, the Faroe Islands, that shares this value; such
        /// territories get no member of their own.
        /// </summary>
        [Description("Dänemark (inkl. Färöer)")]
        Daenemark = 126,
        [Description("Estland")]
        Estland = 127,
        [Description("Finnland")]
        Finnland = 128,
        [Description("Frankreich (inkl. Korsika)")]
        Frankreich = 129,
        [Description("Kroatien")]
        Kroatien = 130,
        [Description("Slowenien")]
        Slowenien = 131,
        [Description("Griechenland")]
        Griechenland = 134,
        [Description("Irland")]
        Irland = 135,
        [Description("Island")]
        Island = 136,
        [Description("Italien")]
        Italien = 137,
        [Description("Lettland")]
        Lettland = 139,
        [Description("Montenegro")]
        Montenegro = 140,
        [Description("Liechtenstein")]
        Liechtenstein = 141,
        [Description("Litauen")]
        Litauen = 142,
        [Description("Luxemburg")]
        Luxemburg = 143,
        [Description("Makedonien")]
        Makedonien = 144,
        [Description("Malta")]
        Malta = 145,
        [Description("Moldau")]
        Moldau = 146,
        [Description("Monaco")]
        Monaco = 147,
        [Description("Niederlande")]
        Niederlande = 148,
        [Description("Norwegen (inkl. Bäreninsel, Spitzbergen, Svalbard)")]
        Norwegen = 149,
        [Description("Kosovo")]
        Kosovo = 150,
        /// <summary>
        /// The member name spells Ö as Oe while the description keeps Österreich, as Daenemark and
        /// Tuerkei do.
        /// </summary>
        [Description("Österreich")]
        Oesterreich = 151,
        [Description("Polen")]
        Polen = 152,
        [Description("Portugal")]
        Portugal = 153,
        [Description("Rumänien")]
        Rumaenien = 154,
        [Description("Slowakei")]
        Slowakei = 155,
        [Description("San Marino")]
        SanMarino = 156,
        [Description("Schweden")]
        Schweden = 157,
        [Description("Schweiz")]
        Schweiz = 158,
        /// <summary>
        /// Russische Föderation is 160, skipping 159; the next gap, 162, falls after Spanien.
        /// </summary>
        [Description("Russische Föderation")]
        RussischeFoederation = 160,
        [Description("Spanien")]
        Spanien = 161,
        [Description("Türkei")]
        Tuerkei = 163,
        [Description("Tschechische Republik")]
        TschechischeRepublik = 164,
        [Description("Ungarn")]
        Ungarn = 165,
        [Description("Ukraine")]
        Ukraine = 166,
        [Description("Vatikanstadt")]
        Vatikanstadt = 167,
        [Description("Großbritannien (inkl. Nordirland)")]
        Grossbritannien = 168,
        [Description("Weißrussland (Belarus)")]
        Weissrussland = 169,
        [Description("Serbien")]
        Serbien = 170,
        /// <summary>
        /// Zypern is 181, outside the run of European numbers that ends with Serbien at 170.
        /// </summary>
        [Description("Zypern")]
        Zypern = 181,
        /// <summary>
        /// The African block starts at 221 and skips values; for example, 222, 228, 234, 235, 240
        /// and 241 have no member.
        /// </summary>
        [Description("Algerien")]
        Algerien = 221,
        [Description("Angola")]
        Angola = 223,
        [Description("Eritrea")]
        Eritrea = 224,
        [Description("Äthiopien")]
        Aethiopien = 225,
        [Description("Lesotho")]
        Lesotho = 226,
        [Description("Botsuana")]
        Botsuana = 227,
        [Description("Benin")]
        Benin = 229,
        [Description("Dschibuti")]
        Dschibuti = 230,
        [Description("Cote d'Ivoire")]
        CoteDIvoire = 231,
        [Description("Nigeria")]
        Nigeria = 232,
        [Description("Simbabwe")]
        Simbabwe = 233,
        [Description("Gabun")]
        Gabun = 236,
        [Description("Gambia")]
        Gambia = 237,
        [Description("Ghana")]
        Ghana = 238,
        [Description("Mauretanien")]
        Mauretanien = 239,
        [Description("Kap Verde")]
        KapVerde = 242,
        [Description("Kenia")]
        Kenia = 243,
        [Description("Komoren")]
        Komoren = 244,
        /// <summary>
        /// Kongo (245) and KongoDemokratischeRepublik (246) are separate values; in display text
        /// only the description's suffix tells them apart.
        /// </summary>
        [Description("Kongo")]
        Kongo = 245,
        [Description("Kongo, Demokratische Republik")]
        KongoDemokratischeRepublik = 246,
        [Description("Liberia")]
        Liberia = 247,
        [Description("Libyen")]
        Libyen = 248,
        [Description("Madagaskar")]
        Madagaskar = 249,
        [Description("Mali")]
        Mali = 251,
        [Description("Marokko")]
        Marokko = 252,
        [Description("Mauritius")]
        Mauritius = 253,
        [Description("Mosambik")]
        Mosambik = 254,
        [Description("Niger")]
        Niger = 255,
        [Description("Malawi")]
        Malawi = 256,
        [Description("Sambia")]
        Sambia = 257,
        [Description("Burkina Faso")]
        BurkinaFaso = 258,
        [Description("Guinea-Bissau")]
        GuineaBissau = 259,
        [Description("Guinea")]
        Guinea = 261,
        [Description("Kamerun")]
        Kamerun = 262,
        [Description("Südafrika")]
        Suedafrika = 263,
        [Description("Ruanda")]
        Ruanda = 265,
        [Description("Namibia")]
        Namibia = 267,
        [Description("Principe und Sao Tomé")]
        PrincipeUndSaoTome = 268,
        [Description("Senegal")]
        Senegal = 269,
        [Description("Seychellen")]
        Seychellen = 271,
        [Description("Sierra Leone")]
        SierraLeone = 272,
        [Description("Somalia")]
        Somalia = 273,
        [Description("Äquatorialguinea")]
        Aequatorialguinea = 274,
        /// <summary>
        /// Sudan (277) and Suedsudan (278) are distinct members, so grouping by country keeps them
        /// apart.
        /// </summary>
        [Description("Sudan, Republik")]
        Sudan = 277,
        [Description("Südsudan, Republik")]
        Suedsudan = 278,
        [Description("Swasiland")]
        Swasiland = 281,
        [Description("Tansania (Vereinigte Republik)")]
        Tansania = 282,
        [Description("Togo")]
        Togo = 283,
        [Description("Tschad")]
        Tschad = 284,
        [Description("Tunesien")]
        Tunesien = 285,
        [Description("Uganda")]
        Uganda = 286,
        [Description("Ägypten")]
        Aegypten = 287,
        [Description("Zentralafrikanische Republik")]
        ZentralafrikanischeRepublik = 289,
        [Description("Burundi")]
        Burundi = 291,
        /// <summary>
        /// The Americas block runs from 320 to 371 with gaps; for example, 321, 325, 329 and 331
        /// have no member.
        /// </summary>
        [Description("Antigua und Barbuda")]
        AntiguaUndBarbuda = 320,
        [Description("Barbados")]
        Barbados = 322,
        [Description("Argentinien")]
        Argentinien = 323,
        [Description("Bahamas")]
        Bahamas = 324,
        [Description("Bolivien")]
        Bolivien = 326,
        [Description("Brasilien")]
        Brasilien = 327,
        [Description("Guyana")]
        Guyana = 328,
        [Description("Belize")]
        Belize = 330,
        [Description("Chile")]
        Chile = 332,
        [Description("Dominica")]
        Dominica = 333,
        [Description("Costa Rica")]
        CostaRica = 334,
        [Description("Dominikanische Republik")]
        DominikanischeRepublik = 335,
        [Description("Ecuador (inkl. Galapagos-Inseln)")]
        Ecuador = 336,
        [Description("El Salvador")]
        ElSalvador = 337,
        [Description("Grenada")]
        Grenada = 340,
        [Description("Guatemala")]
        Guatemala = 345,
        [Description("Haiti")]
        Haiti = 346,
        [Description("Honduras")]
        Honduras = 347,
        [Description("Kanada")]
        Kanada = 348,
        [Description("Kolumbien")]
        Kolumbien = 349,
        [Description("Kuba")]
        Kuba = 351,
        [Description("Mexiko")]
        Mexiko = 353,
        [Description("Nicaragua")]
        Nicaragua = 354,
        [Description("Jamaika")]
        Jamaika = 355,
        [Description("Panama")]
        Panama = 357,
        [Description("Paraguay")]
        Paraguay = 359,
        [Description("Peru")]
        Peru = 361,
        [Description("Suriname")]
        Suriname = 364,
        [Description("Uruguay")]
        Uruguay = 365,
        [Description("St. Lucia")]
        StLucia = 366,
        [Description("Venezuela")]
        Venezuela = 367,
        /// <summary>
        /// USA keeps an all-capital member name; its description spells the country out in German.
        /// </summary>
        [Description("USA (Vereinigte Staaten von Amerika)")]
        USA = 368,
        [Description("Grenadinen und St. Vincent")]
        GrenadinenUndStVincent = 369,
        [Description("Nevis und St. Kitts")]
        NevisUndStKitts = 370,
        [Description("Tobago und Trinidad")]
        TobagoUndTrinidad = 371,
        /// <summary>
        /// The Asian block starts at 411 with Hongkong and Macau, which are members separate from
        /// China (479).
        /// </summary>
        [Description("Hongkong")]
        Hongkong = 411,
        [Description("Macau")]
        Macau = 412,
        [Description("Jemen")]
        Jemen = 421,
        [Description("Armenien")]
        Armenien = 422,
        [Description("Afghanistan")]
        Afghanistan = 423,
        [Description("Bahrain")]
        Bahrain = 424,
        [Description("Aserbeidschan")]
        Aserbeidschan = 425,
        [Description("Bhutan")]
        Bhutan = 426,
        [Description("Myanmar")]
        Myanmar = 427,
        [Description("Brunei Darussalam")]
        BruneiDarussalam = 429,
        [Description("Georgien")]
        Georgien = 430,
        [Description("Sri Lanka")]
        SriLanka = 431,
        [Description("Vietnam")]
        Vietnam = 432,
        /// <summary>
        /// Nordkorea and Suedkorea (467) differ from their descriptions, which both begin with
        /// "Korea,". Matching on ToString and matching on the description text give different
        /// strings.
        /// </summary>
        [Description("Korea, Demokratische Volksrepublik")]
        Nordkorea = 434,
        [Description("Indien (inkl. Sikkim und Gôa)")]
        Indien = 436,
        [Description("Indonesien (inkl. Irian Jaya)")]
        Indonesien = 437,
        [Description("Irak")]
        Irak = 438,
        [Description("Iran, Islamische Republik")]
        Iran = 439,
        [Description("Israel")]
        Israel = 441,
        [Description("Japan")]
        Japan = 442,
        [Description("Kasachstan")]
        Kasachstan = 444,
        [Description("Jordanien")]
        Jordanien = 445,
        [Description("Kambodscha")]
        Kambodscha = 446,
        [Description("Katar")]
        Katar = 447,
        [Description("Kuwait")]
        Kuwait = 448,
        [Description("Laos, Demokratische Volksrepublik")]
        Laos = 449,
        [Description("Kirgisistan")]
        Kirgisistan = 450,
        [Description("Libanon")]
        Libanon = 451,
        [Description("Malediven")]
        Malediven = 454,
        [Description("Oman")]
        Oman = 456,
        [Description("Mongolei")]
        Mongolei = 457,
        [Description("Nepal")]
        Nepal = 458,
        [Description("Palästinensische Gebiete")]
        PalaestinensischeGebiete = 459,
        [Description("Bangladesch")]
        Bangladesch = 460,
        [Description("Pakistan")]
        Pakistan = 461,
        [Description("Philippinen")]
        Philippinen = 462,
        [Description("Korea, Republik")]
        Suedkorea = 467,
        [Description("Vereinigte Arabische Emirate")]
        VereinigteArabischeEmirate = 469,
        [Description("Tadschikistan")]
        Tadschikistan = 470,
        [Description("Turkmenistan")]
        Turkmenistan = 471,
        [Description("Saudi-Arabien")]
        SaudiArabien = 472,
        [Description("Singapur")]
        Singapur = 474,
        [Description("Syrien (Arabische Republik)")]
        Syrien = 475,
        [Description("Thailand")]
        Thailand = 476,
        [Description("Usbekistan")]
        Usbekistan = 477,
        /// <summary>
        /// China's description includes Tibet and Taiwan, so neither has a member of its own.
        /// </summary>
        [Description("China (inkl. Tibet und Taiwan)")]
        China = 479,
        [Description("Malaysia")]
        Malaysia = 482,
        [Description("Timor-Leste")]
        TimorLeste = 483,
        /// <summary>
        /// The Oceania block runs from 523 to 545. The Australien and Neuseeland descriptions fold
        /// their listed island territories into one value each.
        /// </summary>
        [Description("Australien (inkl. Kokos-, Weihnachts-, Norfolk-Inseln)")]
        Australien = 523,
        [Description("Salomonen")]
        Salomonen = 524,
        [Description("Fidschi")]
        Fidschi = 526,
        [Description("Kiribati")]
        Kiribati = 530,
        [Description("Nauru")]
        Nauru = 531,
        [Description("Vanuatu")]
        Vanuatu = 532,
        [Description("Neuseeland (inkl. Cookinseln und Niue)")]
        Neuseeland = 536,
        [Description("Palau")]
        Palau = 537,
        [Description("Papua-Neuguinea")]
        PapuaNeuguinea = 538,
        [Description("Tuvalu")]
        Tuvalu = 540,
        [Description("Tonga")]
        Tonga = 541,
        [Description("Samoa")]
        Samoa = 543,
        [Description("Marshallinseln")]
        Marshallinseln = 544,
        [Description("Mikronesien, Föderierte Staaten von")]
        Mikronesien = 545,
        /// <summary>
        /// The values 994–999 are not countries but sea, unknown foreign country, stateless,
        /// unclear and no answer, and 995 has no member. Code that treats every member as a real
        /// country must leave out this range.
        /// </summary>
        [Description("Von/nach See")]
        VonNachSee = 994,
        [Description("Unbekanntes Ausland")]
        UnbekanntesAusland = 996,
        [Description("Staatenlos")]
        Staatenlos = 997,
        [Description("Ungeklärt")]
        Ungeklaert= 998,
        [Description("Ohne Angabe")]
        OhneAngabe = 999
    }
}
