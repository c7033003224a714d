/*
 * Provides a fixed catalogue of string keys as public constants. Each constant holds exactly the
 * text of its own identifier, and every one begins with "AB_". The class has no methods, no
 * mutable state and no call order: code elsewhere reads a key and uses its string. Because the
 * members are const, the compiler copies each value into every place that reads it, so an edited
 * value reaches another assembly only after that assembly is rebuilt. Many keys form numbered runs
 * or prefix families, so the same text can also be produced by joining a prefix and a number:
 * "AB_ANZA_" + 12 equals AB_ANZA_12.
 */
namespace DALTETEC.OneClick.DataAccess.KotokoManagement
{
    /// <summary>
    /// Being static, LKTK cannot be instantiated or derived from, and const fields are implicitly
    /// static, so every key is read as LKTK.Name with no object or setup. Since the values are
    /// compile-time constants, they are also legal in switch case labels, attribute arguments and
    /// optional parameter defaults, which readonly fields would not be.
    /// </summary>
    public static class LKTK
    {
        /// <summary>
        /// The leading keys, up to AB_AUART, stand alone with no numbered siblings. Every value
        /// here repeats its identifier, so nameof(LKTK.AB_VERS) and LKTK.AB_VERS yield the same
        /// "AB_VERS". Keeping that match when adding a key also keeps all values distinct, because
        /// identifiers within one class cannot repeat.
        /// </summary>
        public const string AB_VERS = "AB_VERS";
        public const string AB_GUT = "AB_GUT";
        public const string AB_FIRMA = "AB_FIRMA";
        public const string AB_MON = "AB_MON";
        /// <summary>
        /// AB_MON and AB_JAHR are different strings from AB_B_MON and AB_B_JAHR declared just
        /// below. String equality treats them as unrelated keys, so a value stored under one is
        /// never reached through the other.
        /// </summary>
        public const string AB_JAHR = "AB_JAHR";
        public const string AB_B_MON = "AB_B_MON";
        public const string AB_B_JAHR = "AB_B_JAHR";
        public const string AB_FNAME = "AB_FNAME";
        public const string AB_GRUPPE = "AB_GRUPPE";
        public const string AB_VON = "AB_VON";
        public const string AB_BIS = "AB_BIS";
        public const string AB_MITD = "AB_MITD";
        public const string AB_AUTO = "AB_AUTO";
        public const string AB_AUART = "AB_AUART";
        /// <summary>
        /// Twenty AB_SELE_ keys, numbered 1 to 20 with no zero and no padding. A key built as
        /// "AB_SELE_" + n matches a constant for n from 1 to 20, while n = 0 or n = 21 gives text
        /// equal to none of them. "AB_SELE_1" is also a prefix of AB_SELE_10 through AB_SELE_19, so
        /// a StartsWith test on it matches eleven keys, not one.
        /// </summary>
        public const string AB_SELE_1 = "AB_SELE_1";
        public const string AB_SELE_2 = "AB_SELE_2";
        public const string AB_SELE_3 = "AB_SELE_3";
        public const string AB_SELE_4 = "AB_SELE_4";
        public const string AB_SELE_5 = "AB_SELE_5";
        public const string AB_SELE_6 = "AB_SELE_6";
        public const string AB_SELE_7 = "AB_SELE_7";
        public const string AB_SELE_8 = "AB_SELE_8";
        public const string AB_SELE_9 = "AB_SELE_9";
        public const string AB_SELE_10 = "AB_SELE_10";
        public const string AB_SELE_11 = "AB_SELE_11";
        public const string AB_SELE_12 = "AB_SELE_12";
        public const string AB_SELE_13 = "AB_SELE_13";
        public const string AB_SELE_14 = "AB_SELE_14";
        public const string AB_SELE_15 = "AB_SELE_15";
        public const string AB_SELE_16 = "AB_SELE_16";
        public const string AB_SELE_17 = "AB_SELE_17";
        public const string AB_SELE_18 = "AB_SELE_18";
        public const string AB_SELE_19 = "AB_SELE_19";
        public const string AB_SELE_20 = "AB_SELE_20";
        /// <summary>
        /// Fifty AB_ANZA_ keys, with indices 1 to 50. Because the numbers are not padded, a plain
        /// string sort puts AB_ANZA_10 before AB_ANZA_2, since '1' sorts below '2'. Sorting these
        /// keys as text therefore does not give numeric order; read the number after the last
        /// underscore when that order matters. For example, "AB_ANZA_" + 37 gives "AB_ANZA_37",
        /// which is declared in this run.
        /// </summary>
        public const string AB_ANZA_1 = "AB_ANZA_1";
        public const string AB_ANZA_2 = "AB_ANZA_2";
        public const string AB_ANZA_3 = "AB_ANZA_3";
        public const string AB_ANZA_4 = "AB_ANZA_4";
        public const string AB_ANZA_5 = "AB_ANZA_5";
        public const string AB_ANZA_6 = "AB_ANZA_6";
        public const string AB_ANZA_7 = "AB_ANZA_7";
        public const string AB_ANZA_8 = "AB_ANZA_8";
        public const string AB_ANZA_9 = "AB_ANZA_9";
        public const string AB_ANZA_10 = "AB_ANZA_10";
        public const string AB_ANZA_11 = "AB_ANZA_11";
        public const string AB_ANZA_12 = "AB_ANZA_12";
        public const string AB_ANZA_13 = "AB_ANZA_13";
        public const string AB_ANZA_14 = "AB_ANZA_14";
        public const string AB_ANZA_15 = "AB_ANZA_15";
        public const string AB_ANZA_16 = "AB_ANZA_16";
        public const string AB_ANZA_17 = "AB_ANZA_17";
        public const string AB_ANZA_18 = "AB_ANZA_18";
        public const string AB_ANZA_19 = "AB_ANZA_19";
        public const string AB_ANZA_20 = "AB_ANZA_20";
        public const string AB_ANZA_21 = "AB_ANZA_21";
        public const string AB_ANZA_22 = "AB_ANZA_22";
        public const string AB_ANZA_23 = "AB_ANZA_23";
        public const string AB_ANZA_24 = "AB_ANZA_24";
        public const string AB_ANZA_25 = "AB_ANZA_25";
        public const string AB_ANZA_26 = "AB_ANZA_26";
        public const string AB_ANZA_27 = "AB_ANZA_27";
        public const string AB_ANZA_28 = "AB_ANZA_28";
        public const string AB_ANZA_29 = "AB_ANZA_29";
        public const string AB_ANZA_30 = "AB_ANZA_30";
        public const string AB_ANZA_31 = "AB_ANZA_31";
        public const string AB_ANZA_32 = "AB_ANZA_32";
        public const string AB_ANZA_33 = "AB_ANZA_33";
        public const string AB_ANZA_34 = "AB_ANZA_34";
        public const string AB_ANZA_35 = "AB_ANZA_35";
        public const string AB_ANZA_36 = "AB_ANZA_36";
        public const string AB_ANZA_37 = "AB_ANZA_37";
        public const string AB_ANZA_38 = "AB_ANZA_38";
        public const string AB_ANZA_39 = "AB_ANZA_39";
        public const string AB_ANZA_40 = "AB_ANZA_40";
        public const string AB_ANZA_41 = "AB_ANZA_41";
        public const string AB_ANZA_42 = "AB_ANZA_42";
        public const string AB_ANZA_43 = "AB_ANZA_43";
        public const string AB_ANZA_44 = "AB_ANZA_44";
        public const string AB_ANZA_45 = "AB_ANZA_45";
        public const string AB_ANZA_46 = "AB_ANZA_46";
        public const string AB_ANZA_47 = "AB_ANZA_47";
        public const string AB_ANZA_48 = "AB_ANZA_48";
        public const string AB_ANZA_49 = "AB_ANZA_49";
        public const string AB_ANZA_50 = "AB_ANZA_50";
        /// <summary>
        /// Another stretch of unnumbered standalone keys runs from AB_MAKO to AB_WINAUTO. AB_WAHL
        /// here and AB_MERK_WAHL further down both end in "WAHL" but are separate keys, so a suffix
        /// test on "WAHL" matches two constants.
        /// </summary>
        public const string AB_MAKO = "AB_MAKO";
        public const string AB_KOTO = "AB_KOTO";
        public const string AB_PRVE = "AB_PRVE";
        public const string AB_FUTA = "AB_FUTA";
        public const string AB_WAHL = "AB_WAHL";
        public const string AB_FIKTIV = "AB_FIKTIV";
        public const string AB_PFAND = "AB_PFAND";
        public const string AB_TEAM = "AB_TEAM";
        public const string AB_VCISAM = "AB_VCISAM";
        public const string AB_WINAUTO = "AB_WINAUTO";
        /// <summary>
        /// AB_NN_ and AB_AA_ keys are interleaved by index: for each i from 1 to 30 the NN key
        /// comes first and the AA key directly after it, sixty constants in all. Both families
        /// cover the same index range, so "AB_NN_" + i and "AB_AA_" + i name declared constants
        /// exactly when 1 ≤ i ≤ 30; i = 31 matches neither.
        /// </summary>
        public const string AB_NN_1 = "AB_NN_1";
        public const string AB_AA_1 = "AB_AA_1";
        public const string AB_NN_2 = "AB_NN_2";
        public const string AB_AA_2 = "AB_AA_2";
        public const string AB_NN_3 = "AB_NN_3";
        public const string AB_AA_3 = "AB_AA_3";
        public const string AB_NN_4 = "AB_NN_4";
        public const string AB_AA_4 = "AB_AA_4";
        public const string AB_NN_5 = "AB_NN_5";
        public const string AB_AA_5 = "AB_AA_5";
        public const string AB_NN_6 = "AB_NN_6";
        public const string AB_AA_6 = "AB_AA_6";
        public const string AB_NN_7 = "AB_NN_7";
        public const string AB_AA_7 = "AB_AA_7";
        public const string AB_NN_8 = "AB_NN_8";
        public const string AB_AA_8 = "AB_AA_8";
        public const string AB_NN_9 = "AB_NN_9";
        public const string AB_AA_9 = "AB_AA_9";
        public const string AB_NN_10 = "AB_NN_10";
        public const string AB_AA_10 = "AB_AA_10";
        public const string AB_NN_11 = "AB_NN_11";
        public const string AB_AA_11 = "AB_AA_11";
        public const string AB_NN_12 = "AB_NN_12";
        public const string AB_AA_12 = "AB_AA_12";
        public const string AB_NN_13 = "AB_NN_13";
        public const string AB_AA_13 = "AB_AA_13";
        public const string AB_NN_14 = "AB_NN_14";
        public const string AB_AA_14 = "AB_AA_14";
        public const string AB_NN_15 = "AB_NN_15";
        public const string AB_AA_15 = "AB_AA_15";
        public const string AB_NN_16 = "AB_NN_16";
        public const string AB_AA_16 = "AB_AA_16";
        public const string AB_NN_17 = "AB_NN_17";
        public const string AB_AA_17 = "AB_AA_17";
        public const string AB_NN_18 = "AB_NN_18";
        public const string AB_AA_18 = "AB_AA_18";
        public const string AB_NN_19 = "AB_NN_19";
        public const string AB_AA_19 = "AB_AA_19";
        public const string AB_NN_20 = "AB_NN_20";
        public const string AB_AA_20 = "AB_AA_20";
        public const string AB_NN_21 = "AB_NN_21";
        public const string AB_AA_21 = "AB_AA_21";
        public const string AB_NN_22 = "AB_NN_22";
        public const string AB_AA_22 = "AB_AA_22";
        public const string AB_NN_23 = "AB_NN_23";
        public const string AB_AA_23 = "AB_AA_23";
        public const string AB_NN_24 = "AB_NN_24";
        public const string AB_AA_24 = "AB_AA_24";
        public const string AB_NN_25 = "AB_NN_25";
        public const string AB_AA_25 = "AB_AA_25";
        public const string AB_NN_26 = "AB_NN_26";
        public const string AB_AA_26 = "AB_AA_26";
        public const string AB_NN_27 = "AB_NN_27";
        public const string AB_AA_27 = "AB_AA_27";
        public const string AB_NN_28 = "AB_NN_28";
        public const string AB_AA_28 = "AB_AA_28";
        public const string AB_NN_29 = "AB_NN_29";
        public const string AB_AA_29 = "AB_AA_29";
        public const string AB_NN_30 = "AB_NN_30";
        public const string AB_AA_30 = "AB_AA_30";
        /// <summary>
        /// Five blocks follow. Each is a header key AB_MIT_SELE_n followed by twenty AB_ZSEL_E_n_m
        /// keys, where n (1 to 5) repeats the header's number and m runs from 1 to 20, giving 5 ×
        /// 21 = 105 constants. Block 3, entry 7 gives "AB_ZSEL_E_" + 3 + "_" + 7 = "AB_ZSEL_E_3_7",
        /// declared in the third block. The header text does not start with "AB_ZSEL_", so a prefix
        /// scan for entries leaves the headers out.
        /// </summary>
        public const string AB_MIT_SELE_1 = "AB_MIT_SELE_1";
        public const string AB_ZSEL_E_1_1 = "AB_ZSEL_E_1_1";
        public const string AB_ZSEL_E_1_2 = "AB_ZSEL_E_1_2";
        public const string AB_ZSEL_E_1_3 = "AB_ZSEL_E_1_3";
        public const string AB_ZSEL_E_1_4 = "AB_ZSEL_E_1_4";
        public const string AB_ZSEL_E_1_5 = "AB_ZSEL_E_1_5";
        public const string AB_ZSEL_E_1_6 = "AB_ZSEL_E_1_6";
        public const string AB_ZSEL_E_1_7 = "AB_ZSEL_E_1_7";
        public const string AB_ZSEL_E_1_8 = "AB_ZSEL_E_1_8";
        public const string AB_ZSEL_E_1_9 = "AB_ZSEL_E_1_9";
        public const string AB_ZSEL_E_1_10 = "AB_ZSEL_E_1_10";
        public const string AB_ZSEL_E_1_11 = "AB_ZSEL_E_1_11";
        public const string AB_ZSEL_E_1_12 = "AB_ZSEL_E_1_12";
        public const string AB_ZSEL_E_1_13 = "AB_ZSEL_E_1_13";
        public const string AB_ZSEL_E_1_14 = "AB_ZSEL_E_1_14";
        public const string AB_ZSEL_E_1_15 = "AB_ZSEL_E_1_15";
        public const string AB_ZSEL_E_1_16 = "AB_ZSEL_E_1_16";
        public const string AB_ZSEL_E_1_17 = "AB_ZSEL_E_1_17";
        public const string AB_ZSEL_E_1_18 = "AB_ZSEL_E_1_18";
        public const string AB_ZSEL_E_1_19 = "AB_ZSEL_E_1_19";
        public const string AB_ZSEL_E_1_20 = "AB_ZSEL_E_1_20";
        /// <summary>
        /// The second block has the same shape, with 2 in the header and in every entry name.
        /// AB_ZSEL_E_2_m and AB_ZSEL_E_1_m are therefore distinct keys for the same m.
        /// </summary>
        public const string AB_MIT_SELE_2 = "AB_MIT_SELE_2";
        public const string AB_ZSEL_E_2_1 = "AB_ZSEL_E_2_1";
        public const string AB_ZSEL_E_2_2 = "AB_ZSEL_E_2_2";
        public const string AB_ZSEL_E_2_3 = "AB_ZSEL_E_2_3";
        public const string AB_ZSEL_E_2_4 = "AB_ZSEL_E_2_4";
        public const string AB_ZSEL_E_2_5 = "AB_ZSEL_E_2_5";
        public const string AB_ZSEL_E_2_6 = "AB_ZSEL_E_2_6";
        public const string AB_ZSEL_E_2_7 = "AB_ZSEL_E_2_7";
        public const string AB_ZSEL_E_2_8 = "AB_ZSEL_E_2_8";
        public const string AB_ZSEL_E_2_9 = "AB_ZSEL_E_2_9";
        public const string AB_ZSEL_E_2_10 = "AB_ZSEL_E_2_10";
        public const string AB_ZSEL_E_2_11 = "AB_ZSEL_E_2_11";
        public const string AB_ZSEL_E_2_12 = "AB_ZSEL_E_2_12";
        public const string AB_ZSEL_E_2_13 = "AB_ZSEL_E_2_13";
        public const string AB_ZSEL_E_2_14 = "AB_ZSEL_E_2_14";
        public const string AB_ZSEL_E_2_15 = "AB_ZSEL_E_2_15";
        public const string AB_ZSEL_E_2_16 = "AB_ZSEL_E_2_16";
        public const string AB_ZSEL_E_2_17 = "AB_ZSEL_E_2_17";
        public const string AB_ZSEL_E_2_18 = "AB_ZSEL_E_2_18";
        public const string AB_ZSEL_E_2_19 = "AB_ZSEL_E_2_19";
        public const string AB_ZSEL_E_2_20 = "AB_ZSEL_E_2_20";
        /// <summary>
        /// With two numeric parts, the underscore between them is what separates block 1, entry 2
        /// ("AB_ZSEL_E_1_2") from any single-number form. No AB_ZSEL_E_ key with just one number
        /// exists, so "AB_ZSEL_E_12" matches nothing.
        /// </summary>
        public const string AB_MIT_SELE_3 = "AB_MIT_SELE_3";
        public const string AB_ZSEL_E_3_1 = "AB_ZSEL_E_3_1";
        public const string AB_ZSEL_E_3_2 = "AB_ZSEL_E_3_2";
        public const string AB_ZSEL_E_3_3 = "AB_ZSEL_E_3_3";
        public const string AB_ZSEL_E_3_4 = "AB_ZSEL_E_3_4";
        public const string AB_ZSEL_E_3_5 = "AB_ZSEL_E_3_5";
        public const string AB_ZSEL_E_3_6 = "AB_ZSEL_E_3_6";
        public const string AB_ZSEL_E_3_7 = "AB_ZSEL_E_3_7";
        public const string AB_ZSEL_E_3_8 = "AB_ZSEL_E_3_8";
        public const string AB_ZSEL_E_3_9 = "AB_ZSEL_E_3_9";
        public const string AB_ZSEL_E_3_10 = "AB_ZSEL_E_3_10";
        public const string AB_ZSEL_E_3_11 = "AB_ZSEL_E_3_11";
        public const string AB_ZSEL_E_3_12 = "AB_ZSEL_E_3_12";
        public const string AB_ZSEL_E_3_13 = "AB_ZSEL_E_3_13";
        public const string AB_ZSEL_E_3_14 = "AB_ZSEL_E_3_14";
        public const string AB_ZSEL_E_3_15 = "AB_ZSEL_E_3_15";
        public const string AB_ZSEL_E_3_16 = "AB_ZSEL_E_3_16";
        public const string AB_ZSEL_E_3_17 = "AB_ZSEL_E_3_17";
        public const string AB_ZSEL_E_3_18 = "AB_ZSEL_E_3_18";
        public const string AB_ZSEL_E_3_19 = "AB_ZSEL_E_3_19";
        public const string AB_ZSEL_E_3_20 = "AB_ZSEL_E_3_20";
        /// <summary>
        /// For entry matching, the trailing underscore in a prefix such as "AB_ZSEL_E_4_" selects
        /// exactly the twenty entries of this block. A full entry key used as a prefix, such as
        /// "AB_ZSEL_E_4_1", also matches entries 10 through 19, eleven keys in all.
        /// </summary>
        public const string AB_MIT_SELE_4 = "AB_MIT_SELE_4";
        public const string AB_ZSEL_E_4_1 = "AB_ZSEL_E_4_1";
        public const string AB_ZSEL_E_4_2 = "AB_ZSEL_E_4_2";
        public const string AB_ZSEL_E_4_3 = "AB_ZSEL_E_4_3";
        public const string AB_ZSEL_E_4_4 = "AB_ZSEL_E_4_4";
        public const string AB_ZSEL_E_4_5 = "AB_ZSEL_E_4_5";
        public const string AB_ZSEL_E_4_6 = "AB_ZSEL_E_4_6";
        public const string AB_ZSEL_E_4_7 = "AB_ZSEL_E_4_7";
        public const string AB_ZSEL_E_4_8 = "AB_ZSEL_E_4_8";
        public const string AB_ZSEL_E_4_9 = "AB_ZSEL_E_4_9";
        public const string AB_ZSEL_E_4_10 = "AB_ZSEL_E_4_10";
        public const string AB_ZSEL_E_4_11 = "AB_ZSEL_E_4_11";
        public const string AB_ZSEL_E_4_12 = "AB_ZSEL_E_4_12";
        public const string AB_ZSEL_E_4_13 = "AB_ZSEL_E_4_13";
        public const string AB_ZSEL_E_4_14 = "AB_ZSEL_E_4_14";
        public const string AB_ZSEL_E_4_15 = "AB_ZSEL_E_4_15";
        public const string AB_ZSEL_E_4_16 = "AB_ZSEL_E_4_16";
        public const string AB_ZSEL_E_4_17 = "AB_ZSEL_E_4_17";
        public const string AB_ZSEL_E_4_18 = "AB_ZSEL_E_4_18";
        public const string AB_ZSEL_E_4_19 = "AB_ZSEL_E_4_19";
        public const string AB_ZSEL_E_4_20 = "AB_ZSEL_E_4_20";
        /// <summary>
        /// This fifth block is the last. The block index stops at 5, so "AB_ZSEL_E_6_1" and
        /// "AB_MIT_SELE_6" equal no constant here.
        /// </summary>
        public const string AB_MIT_SELE_5 = "AB_MIT_SELE_5";
        public const string AB_ZSEL_E_5_1 = "AB_ZSEL_E_5_1";
        public const string AB_ZSEL_E_5_2 = "AB_ZSEL_E_5_2";
        public const string AB_ZSEL_E_5_3 = "AB_ZSEL_E_5_3";
        public const string AB_ZSEL_E_5_4 = "AB_ZSEL_E_5_4";
        public const string AB_ZSEL_E_5_5 = "AB_ZSEL_E_5_5";
        public const string AB_ZSEL_E_5_6 = "AB_ZSEL_E_5_6";
        public const string AB_ZSEL_E_5_7 = "AB_ZSEL_E_5_7";
        public const string AB_ZSEL_E_5_8 = "AB_ZSEL_E_5_8";
        public const string AB_ZSEL_E_5_9 = "AB_ZSEL_E_5_9";
        public const string AB_ZSEL_E_5_10 = "AB_ZSEL_E_5_10";
        public const string AB_ZSEL_E_5_11 = "AB_ZSEL_E_5_11";
        public const string AB_ZSEL_E_5_12 = "AB_ZSEL_E_5_12";
        public const string AB_ZSEL_E_5_13 = "AB_ZSEL_E_5_13";
        public const string AB_ZSEL_E_5_14 = "AB_ZSEL_E_5_14";
        public const string AB_ZSEL_E_5_15 = "AB_ZSEL_E_5_15";
        public const string AB_ZSEL_E_5_16 = "AB_ZSEL_E_5_16";
        public const string AB_ZSEL_E_5_17 = "AB_ZSEL_E_5_17";
        public const string AB_ZSEL_E_5_18 = "AB_ZSEL_E_5_18";
        public const string AB_ZSEL_E_5_19 = "AB_ZSEL_E_5_19";
        public const string AB_ZSEL_E_5_20 = "AB_ZSEL_E_5_20";
        /// <summary>
        /// Five more header-plus-twenty groups follow, each with a single index: AB_MIT_FISELE
        /// heads AB_FISEL_E_1 to AB_FISEL_E_20. Unlike the ZSEL blocks, the header carries no
        /// number, and the letters after "AB_" (FI, ZT, AG, PE, PG) take the place of a block
        /// index. "AB_FISEL_E_" + 20 is the last entry here; + 21 matches nothing.
        /// </summary>
        public const string AB_MIT_FISELE = "AB_MIT_FISELE";
        public const string AB_FISEL_E_1 = "AB_FISEL_E_1";
        public const string AB_FISEL_E_2 = "AB_FISEL_E_2";
        public const string AB_FISEL_E_3 = "AB_FISEL_E_3";
        public const string AB_FISEL_E_4 = "AB_FISEL_E_4";
        public const string AB_FISEL_E_5 = "AB_FISEL_E_5";
        public const string AB_FISEL_E_6 = "AB_FISEL_E_6";
        public const string AB_FISEL_E_7 = "AB_FISEL_E_7";
        public const string AB_FISEL_E_8 = "AB_FISEL_E_8";
        public const string AB_FISEL_E_9 = "AB_FISEL_E_9";
        public const string AB_FISEL_E_10 = "AB_FISEL_E_10";
        public const string AB_FISEL_E_11 = "AB_FISEL_E_11";
        public const string AB_FISEL_E_12 = "AB_FISEL_E_12";
        public const string AB_FISEL_E_13 = "AB_FISEL_E_13";
        public const string AB_FISEL_E_14 = "AB_FISEL_E_14";
        public const string AB_FISEL_E_15 = "AB_FISEL_E_15";
        public const string AB_FISEL_E_16 = "AB_FISEL_E_16";
        public const string AB_FISEL_E_17 = "AB_FISEL_E_17";
        public const string AB_FISEL_E_18 = "AB_FISEL_E_18";
        public const string AB_FISEL_E_19 = "AB_FISEL_E_19";
        public const string AB_FISEL_E_20 = "AB_FISEL_E_20";
        /// <summary>
        /// The ZT group repeats the FI group's shape exactly: one unnumbered header, then entries 1
        /// to 20 in ascending order.
        /// </summary>
        public const string AB_MIT_ZTSELE = "AB_MIT_ZTSELE";
        public const string AB_ZTSEL_E_1 = "AB_ZTSEL_E_1";
        public const string AB_ZTSEL_E_2 = "AB_ZTSEL_E_2";
        public const string AB_ZTSEL_E_3 = "AB_ZTSEL_E_3";
        public const string AB_ZTSEL_E_4 = "AB_ZTSEL_E_4";
        public const string AB_ZTSEL_E_5 = "AB_ZTSEL_E_5";
        public const string AB_ZTSEL_E_6 = "AB_ZTSEL_E_6";
        public const string AB_ZTSEL_E_7 = "AB_ZTSEL_E_7";
        public const string AB_ZTSEL_E_8 = "AB_ZTSEL_E_8";
        public const string AB_ZTSEL_E_9 = "AB_ZTSEL_E_9";
        public const string AB_ZTSEL_E_10 = "AB_ZTSEL_E_10";
        public const string AB_ZTSEL_E_11 = "AB_ZTSEL_E_11";
        public const string AB_ZTSEL_E_12 = "AB_ZTSEL_E_12";
        public const string AB_ZTSEL_E_13 = "AB_ZTSEL_E_13";
        public const string AB_ZTSEL_E_14 = "AB_ZTSEL_E_14";
        public const string AB_ZTSEL_E_15 = "AB_ZTSEL_E_15";
        public const string AB_ZTSEL_E_16 = "AB_ZTSEL_E_16";
        public const string AB_ZTSEL_E_17 = "AB_ZTSEL_E_17";
        public const string AB_ZTSEL_E_18 = "AB_ZTSEL_E_18";
        public const string AB_ZTSEL_E_19 = "AB_ZTSEL_E_19";
        public const string AB_ZTSEL_E_20 = "AB_ZTSEL_E_20";
        /// <summary>
        /// The AG group has the same shape. Together the five lettered groups hold 5 × 21 = 105
        /// constants, the same total as the numbered ZSEL blocks above.
        /// </summary>
        public const string AB_MIT_AGSELE = "AB_MIT_AGSELE";
        public const string AB_AGSEL_E_1 = "AB_AGSEL_E_1";
        public const string AB_AGSEL_E_2 = "AB_AGSEL_E_2";
        public const string AB_AGSEL_E_3 = "AB_AGSEL_E_3";
        public const string AB_AGSEL_E_4 = "AB_AGSEL_E_4";
        public const string AB_AGSEL_E_5 = "AB_AGSEL_E_5";
        public const string AB_AGSEL_E_6 = "AB_AGSEL_E_6";
        public const string AB_AGSEL_E_7 = "AB_AGSEL_E_7";
        public const string AB_AGSEL_E_8 = "AB_AGSEL_E_8";
        public const string AB_AGSEL_E_9 = "AB_AGSEL_E_9";
        public const string AB_AGSEL_E_10 = "AB_AGSEL_E_10";
        public const string AB_AGSEL_E_11 = "AB_AGSEL_E_11";
        public const string AB_AGSEL_E_12 = "AB_AGSEL_E_12";
        public const string AB_AGSEL_E_13 = "AB_AGSEL_E_13";
        public const string AB_AGSEL_E_14 = "AB_AGSEL_E_14";
        public const string AB_AGSEL_E_15 = "AB_AGSEL_E_15";
        public const string AB_AGSEL_E_16 = "AB_AGSEL_E_16";
        public const string AB_AGSEL_E_17 = "AB_AGSEL_E_17";
        public const string AB_AGSEL_E_18 = "AB_AGSEL_E_18";
        public const string AB_AGSEL_E_19 = "AB_AGSEL_E_19";
        public const string AB_AGSEL_E_20 = "AB_AGSEL_E_20";
        /// <summary>
        /// The prefix "AB_PESEL_" matches the twenty entries here plus AB_PESEL_NAME and
        /// AB_PESEL_DAT declared later, 22 keys in all. The header AB_MIT_PESELE does not start
        /// with it and is not matched.
        /// </summary>
        public const string AB_MIT_PESELE = "AB_MIT_PESELE";
        public const string AB_PESEL_E_1 = "AB_PESEL_E_1";
        public const string AB_PESEL_E_2 = "AB_PESEL_E_2";
        public const string AB_PESEL_E_3 = "AB_PESEL_E_3";
        public const string AB_PESEL_E_4 = "AB_PESEL_E_4";
        public const string AB_PESEL_E_5 = "AB_PESEL_E_5";
        public const string AB_PESEL_E_6 = "AB_PESEL_E_6";
        public const string AB_PESEL_E_7 = "AB_PESEL_E_7";
        public const string AB_PESEL_E_8 = "AB_PESEL_E_8";
        public const string AB_PESEL_E_9 = "AB_PESEL_E_9";
        public const string AB_PESEL_E_10 = "AB_PESEL_E_10";
        public const string AB_PESEL_E_11 = "AB_PESEL_E_11";
        public const string AB_PESEL_E_12 = "AB_PESEL_E_12";
        public const string AB_PESEL_E_13 = "AB_PESEL_E_13";
        public const string AB_PESEL_E_14 = "AB_PESEL_E_14";
        public const string AB_PESEL_E_15 = "AB_PESEL_E_15";
        public const string AB_PESEL_E_16 = "AB_PESEL_E_16";
        public const string AB_PESEL_E_17 = "AB_PESEL_E_17";
        public const string AB_PESEL_E_18 = "AB_PESEL_E_18";
        public const string AB_PESEL_E_19 = "AB_PESEL_E_19";
        public const string AB_PESEL_E_20 = "AB_PESEL_E_20";
        /// <summary>
        /// The PG group is the last header-plus-twenty group. After its twentieth entry, the class
        /// returns to standalone keys.
        /// </summary>
        public const string AB_MIT_PGSELE = "AB_MIT_PGSELE";
        public const string AB_PGSEL_E_1 = "AB_PGSEL_E_1";
        public const string AB_PGSEL_E_2 = "AB_PGSEL_E_2";
        public const string AB_PGSEL_E_3 = "AB_PGSEL_E_3";
        public const string AB_PGSEL_E_4 = "AB_PGSEL_E_4";
        public const string AB_PGSEL_E_5 = "AB_PGSEL_E_5";
        public const string AB_PGSEL_E_6 = "AB_PGSEL_E_6";
        public const string AB_PGSEL_E_7 = "AB_PGSEL_E_7";
        public const string AB_PGSEL_E_8 = "AB_PGSEL_E_8";
        public const string AB_PGSEL_E_9 = "AB_PGSEL_E_9";
        public const string AB_PGSEL_E_10 = "AB_PGSEL_E_10";
        public const string AB_PGSEL_E_11 = "AB_PGSEL_E_11";
        public const string AB_PGSEL_E_12 = "AB_PGSEL_E_12";
        public const string AB_PGSEL_E_13 = "AB_PGSEL_E_13";
        public const string AB_PGSEL_E_14 = "AB_PGSEL_E_14";
        public const string AB_PGSEL_E_15 = "AB_PGSEL_E_15";
        public const string AB_PGSEL_E_16 = "AB_PGSEL_E_16";
        public const string AB_PGSEL_E_17 = "AB_PGSEL_E_17";
        public const string AB_PGSEL_E_18 = "AB_PGSEL_E_18";
        public const string AB_PGSEL_E_19 = "AB_PGSEL_E_19";
        public const string AB_PGSEL_E_20 = "AB_PGSEL_E_20";
        public const string AB_AUABB = "AB_AUABB";
        public const string AB_NAKU = "AB_NAKU";
        public const string AB_ZWANG = "AB_ZWANG";
        public const string AB_VONWO = "AB_VONWO";
        public const string AB_WOHIN = "AB_WOHIN";
        public const string AB_PERM_LST = "AB_PERM_LST";
        /// <summary>
        /// AB_FEHLER and AB_FEHL_PRG, declared further down, both start with "AB_FEHL", but
        /// AB_FEHL_PRG does not start with "AB_FEHLER". Only the shorter prefix matches both.
        /// </summary>
        public const string AB_FEHLER = "AB_FEHLER";
        public const string AB_FPROG = "AB_FPROG";
        public const string AB_RAUS = "AB_RAUS";
        public const string AB_IO_OPER = "AB_IO_OPER";
        public const string AB_D_STATUS = "AB_D_STATUS";
        public const string AB_OC_DRUK = "AB_OC_DRUK";
        /// <summary>
        /// "AB_NAME_X" is a prefix of AB_NAME_XL, declared later, so StartsWith("AB_NAME_X") is
        /// true for both, while equality tells them apart. AB_NAME_ANMELD shares only "AB_NAME_".
        /// </summary>
        public const string AB_NAME_X = "AB_NAME_X";
        public const string AB_ZUGRIFF = "AB_ZUGRIFF";
        public const string AB_DATEI_ART = "AB_DATEI_ART";
        /// <summary>
        /// AB_FKZ_ and AB_FKEY_ keys are interleaved for indices 1 to 8, sixteen constants in all.
        /// For any i outside 1 to 8, "AB_FKZ_" + i and "AB_FKEY_" + i match nothing.
        /// </summary>
        public const string AB_FKZ_1 = "AB_FKZ_1";
        public const string AB_FKEY_1 = "AB_FKEY_1";
        public const string AB_FKZ_2 = "AB_FKZ_2";
        public const string AB_FKEY_2 = "AB_FKEY_2";
        public const string AB_FKZ_3 = "AB_FKZ_3";
        public const string AB_FKEY_3 = "AB_FKEY_3";
        public const string AB_FKZ_4 = "AB_FKZ_4";
        public const string AB_FKEY_4 = "AB_FKEY_4";
        public const string AB_FKZ_5 = "AB_FKZ_5";
        public const string AB_FKEY_5 = "AB_FKEY_5";
        public const string AB_FKZ_6 = "AB_FKZ_6";
        public const string AB_FKEY_6 = "AB_FKEY_6";
        public const string AB_FKZ_7 = "AB_FKZ_7";
        public const string AB_FKEY_7 = "AB_FKEY_7";
        public const string AB_FKZ_8 = "AB_FKZ_8";
        public const string AB_FKEY_8 = "AB_FKEY_8";
        public const string AB_INDIV = "AB_INDIV";
        public const string AB_FEHL_PRG = "AB_FEHL_PRG";
        public const string AB_START_DATIME = "AB_START_DATIME";
        public const string AB_FOLGE_FTASTE = "AB_FOLGE_FTASTE";
        public const string AB_ERRLIN = "AB_ERRLIN";
        public const string AB_JAHUMO = "AB_JAHUMO";
        /// <summary>
        /// Four keys in this class end in "WDMEU": this one, AB_FEST_WDMEU, AB_F6_WDMEU and
        /// AB_570_WDMEU. AB_NTDMEU and AB_KDMEU end differently, so a suffix test on "WDMEU" leaves
        /// them out.
        /// </summary>
        public const string AB_WDMEU = "AB_WDMEU";
        public const string AB_NTDMEU = "AB_NTDMEU";
        public const string AB_WAETXT = "AB_WAETXT";
        public const string AB_AKTWAE = "AB_AKTWAE";
        public const string AB_KDMEU = "AB_KDMEU";
        public const string AB_FEST_WDMEU = "AB_FEST_WDMEU";
        public const string AB_F6_WDMEU = "AB_F6_WDMEU";
        public const string AB_DALTETEC_SE = "AB_DALTETEC_SE";
        public const string AB_DRUCKDAT = "AB_DRUCKDAT";
        /// <summary>
        /// Seven keys begin with "AB_PFAD_": the four here, AB_PFAD_RZ and AB_PFAD_ARCHIV further
        /// on, and AB_PFAD_ARCHIV2 later still. Because "AB_PFAD_ARCHIV" is a prefix of
        /// "AB_PFAD_ARCHIV2", prefix matching on the former hits both.
        /// </summary>
        public const string AB_PFAD_GENERAL = "AB_PFAD_GENERAL";
        public const string AB_PFAD_KONFIG = "AB_PFAD_KONFIG";
        public const string AB_PFAD_TEMP = "AB_PFAD_TEMP";
        public const string AB_PFAD_HILFE = "AB_PFAD_HILFE";
        public const string AB_HANDLE = "AB_HANDLE";
        /// <summary>
        /// Fifteen AB_LZ_ keys run contiguously from here to AB_LZ_BEHIND, and more are scattered
        /// below, 38 in total. The three AB_LZ_LASER_ keys end in 1, 2 and B, so reading that final
        /// part as a number fails for AB_LZ_LASER_B.
        /// </summary>
        public const string AB_LZ_LASER_1 = "AB_LZ_LASER_1";
        public const string AB_LZ_LASER_2 = "AB_LZ_LASER_2";
        public const string AB_LZ_KUG = "AB_LZ_KUG";
        public const string AB_LZ_LASER_B = "AB_LZ_LASER_B";
        public const string AB_LZ_BESCHEIN = "AB_LZ_BESCHEIN";
        public const string AB_LZ_M_DUEVO = "AB_LZ_M_DUEVO";
        public const string AB_LZ_J_DUEVO = "AB_LZ_J_DUEVO";
        public const string AB_LZ_NETTO = "AB_LZ_NETTO";
        public const string AB_LZ_ASCII = "AB_LZ_ASCII";
        public const string AB_LZ_DSKCLEAR = "AB_LZ_DSKCLEAR";
        public const string AB_LZ_AKKORD = "AB_LZ_AKKORD";
        public const string AB_LZ_OD = "AB_LZ_OD";
        public const string AB_LZ_SE = "AB_LZ_SE";
        public const string AB_LZ_DFUE = "AB_LZ_DFUE";
        public const string AB_LZ_BEHIND = "AB_LZ_BEHIND";
        public const string AB_NAME_ANMELD = "AB_NAME_ANMELD";
        /// <summary>
        /// The six AB_PI_ keys form two triplets with matching endings. "AB_PI_HP" is a prefix of
        /// AB_PI_HPVERS and AB_PI_HPFUTA, and "AB_PI_FP" is a prefix of its two partners, so only
        /// exact comparison picks out the shortest key of each triplet.
        /// </summary>
        public const string AB_PI_HP = "AB_PI_HP";
        public const string AB_PI_HPVERS = "AB_PI_HPVERS";
        public const string AB_PI_HPFUTA = "AB_PI_HPFUTA";
        public const string AB_PI_FP = "AB_PI_FP";
        public const string AB_PI_FPVERS = "AB_PI_FPVERS";
        public const string AB_PI_FPFUTA = "AB_PI_FPFUTA";
        public const string AB_MENPOS = "AB_MENPOS";
        /// <summary>
        /// This is the first of eleven keys ending in "_PTR_X", spread through the rest of the
        /// class. An EndsWith("_PTR_X") scan finds exactly those eleven; AB_NAME_X ends in "_X" but
        /// not "_PTR_X".
        /// </summary>
        public const string AB_DPA_PTR_X = "AB_DPA_PTR_X";
        public const string AB_FRM590_IDX = "AB_FRM590_IDX";
        public const string AB_ZUSATZ_MASKE = "AB_ZUSATZ_MASKE";
        /// <summary>
        /// Three keys share the prefix "AB_AKT_". AB_AKTWAE and AB_570_AKTWAE have no underscore
        /// right after AKT, so "AB_AKT_" does not match them, while "AB_AKT" matches AB_AKTWAE as
        /// well.
        /// </summary>
        public const string AB_AKT_FINR = "AB_AKT_FINR";
        public const string AB_AKT_PENR = "AB_AKT_PENR";
        public const string AB_AKT_KONR = "AB_AKT_KONR";
        public const string AB_AUFRUF_ART = "AB_AUFRUF_ART";
        public const string AB_CALLBACK = "AB_CALLBACK";
        /// <summary>
        /// AB_FISEL_NAME shares the "AB_FISEL_" prefix with the twenty AB_FISEL_E_ keys, so a scan
        /// for that prefix returns 21 keys. "AB_FISEL_E_" narrows it to the numbered entries.
        /// </summary>
        public const string AB_FISEL_NAME = "AB_FISEL_NAME";
        public const string AB_ERFART = "AB_ERFART";
        public const string AB_RPFAD_PTR_X = "AB_RPFAD_PTR_X";
        public const string AB_LZ_ATZ = "AB_LZ_ATZ";
        public const string AB_ARCHIV = "AB_ARCHIV";
        public const string AB_LETZT_PRO = "AB_LETZT_PRO";
        public const string AB_HINW_PTR_X = "AB_HINW_PTR_X";
        public const string AB_DRUCKZ_PTR_X = "AB_DRUCKZ_PTR_X";
        public const string AB_RZ_NR = "AB_RZ_NR";
        public const string AB_PFAD_RZ = "AB_PFAD_RZ";
        public const string AB_PFAD_ARCHIV = "AB_PFAD_ARCHIV";
        public const string AB_DB_PTR_X = "AB_DB_PTR_X";
        public const string AB_LZ_DAKOTA = "AB_LZ_DAKOTA";
        public const string AB_LZ_STNET = "AB_LZ_STNET";
        public const string AB_LZ_KKNET = "AB_LZ_KKNET";
        public const string AB_LZ_BANET = "AB_LZ_BANET";
        public const string AB_LZ_FANET = "AB_LZ_FANET";
        public const string AB_KOZA_AUS = "AB_KOZA_AUS";
        public const string AB_SCHRIFT = "AB_SCHRIFT";
        public const string AB_DBTYP = "AB_DBTYP";
        /// <summary>
        /// "AB_LVERS" is a prefix of AB_LVERS_DAT on the next line. Neither starts with "AB_VERS",
        /// although both contain "VERS".
        /// </summary>
        public const string AB_LVERS = "AB_LVERS";
        public const string AB_LVERS_DAT = "AB_LVERS_DAT";
        public const string AB_MERK_WAHL = "AB_MERK_WAHL";
        /// <summary>
        /// These two keys put digits directly after "AB_". AB_570_AKTWAE and AB_AKTWAE are distinct
        /// strings, as are AB_570_WDMEU and AB_WDMEU.
        /// </summary>
        public const string AB_570_WDMEU = "AB_570_WDMEU";
        public const string AB_570_AKTWAE = "AB_570_AKTWAE";
        public const string AB_NAME_XL = "AB_NAME_XL";
        public const string AB_BEARB_AN = "AB_BEARB_AN";
        public const string AB_LZ_SPIELB = "AB_LZ_SPIELB";
        /// <summary>
        /// AB_OHNE_TK is followed by five AB_OTK_ keys. Three of them end in a single letter after
        /// "AB_OTK_ST_", so that prefix matches exactly those three; AB_OHNE_PRUEF further down
        /// also shares "AB_OHNE_".
        /// </summary>
        public const string AB_OHNE_TK = "AB_OHNE_TK";
        public const string AB_OTK_ST_A = "AB_OTK_ST_A";
        public const string AB_OTK_ST_F = "AB_OTK_ST_F";
        public const string AB_OTK_ST_P = "AB_OTK_ST_P";
        public const string AB_OTK_MP = "AB_OTK_MP";
        public const string AB_OTK_ERF = "AB_OTK_ERF";
        public const string AB_MEN_BEN = "AB_MEN_BEN";
        public const string AB_MEN_FI = "AB_MEN_FI";
        public const string AB_KW_DARST = "AB_KW_DARST";
        public const string AB_DAZU_PTR_X = "AB_DAZU_PTR_X";
        public const string AB_SOLL_GRU = "AB_SOLL_GRU";
        public const string AB_ATZ_LAUF = "AB_ATZ_LAUF";
        public const string AB_LOJJ_NR = "AB_LOJJ_NR";
        public const string AB_ASORT = "AB_ASORT";
        public const string AB_LARAHM = "AB_LARAHM";
        public const string AB_PRHIN = "AB_PRHIN";
        public const string AB_DAZU_ART = "AB_DAZU_ART";
        public const string AB_LZ_SQL = "AB_LZ_SQL";
        public const string AB_LZ_DATRANS = "AB_LZ_DATRANS";
        public const string AB_LZ_USCHI = "AB_LZ_USCHI";
        public const string AB_SYSZL_ART = "AB_SYSZL_ART";
        public const string AB_SYSZL_TXT = "AB_SYSZL_TXT";
        /// <summary>
        /// These four keys are the only ones in the class that start with "AB_FORM_".
        /// </summary>
        public const string AB_FORM_LEFT = "AB_FORM_LEFT";
        public const string AB_FORM_TOP = "AB_FORM_TOP";
        public const string AB_FORM_WIDTH = "AB_FORM_WIDTH";
        public const string AB_FORM_HEIGHT = "AB_FORM_HEIGHT";
        public const string AB_GET_PTR_X = "AB_GET_PTR_X";
        public const string AB_PESEL_NAME = "AB_PESEL_NAME";
        public const string AB_OHNE_PRUEF = "AB_OHNE_PRUEF";
        public const string AB_PFAD_ARCHIV2 = "AB_PFAD_ARCHIV2";
        public const string AB_LABEZ_PTR_X = "AB_LABEZ_PTR_X";
        public const string AB_GPFAD_PTR_X = "AB_GPFAD_PTR_X";
        /// <summary>
        /// Three keys start with "AB_ASP_", with AB_LZ_SPRACHEN declared between them.
        /// AB_LZ_ASPSPERRE contains "ASP" but starts with "AB_LZ_", so it counts among the LZ keys,
        /// not here.
        /// </summary>
        public const string AB_ASP_ANW = "AB_ASP_ANW";
        public const string AB_ASP_MODUS = "AB_ASP_MODUS";
        public const string AB_LZ_SPRACHEN = "AB_LZ_SPRACHEN";
        public const string AB_ASP_DRUCK = "AB_ASP_DRUCK";
        /// <summary>
        /// AB_O_DIA_ANP and AB_O_BN_KPP near the end are the two keys that start with "AB_O_". The
        /// AB_OHNE_ and AB_OTK_ keys start with "AB_O" but not "AB_O_".
        /// </summary>
        public const string AB_O_DIA_ANP = "AB_O_DIA_ANP";
        public const string AB_PESEL_DAT = "AB_PESEL_DAT";
        /// <summary>
        /// AB_ORG_MENPOS and AB_MENPOS are separate keys. A suffix test on "MENPOS" matches both,
        /// while equality separates them.
        /// </summary>
        public const string AB_ORG_MENPOS = "AB_ORG_MENPOS";
        public const string AB_LZ_ASPSPERRE = "AB_LZ_ASPSPERRE";
        public const string AB_LZ_LEISTSTAT = "AB_LZ_LEISTSTAT";
        public const string AB_LZ_WEBCENTER = "AB_LZ_WEBCENTER";
        public const string AB_LZ_PORTSYNC = "AB_LZ_PORTSYNC";
        public const string AB_LZ_PORTEX = "AB_LZ_PORTEX";
        public const string AB_LZ_ESTAT = "AB_LZ_ESTAT";
        public const string AB_LZ_ADDIPORT = "AB_LZ_ADDIPORT";
        public const string AB_LZ_S_RZ_DALTETEC = "AB_LZ_S_RZ_DALTETEC";
        /// <summary>
        /// In the four MOD keys, the number follows "MOD" with no underscore, so "AB_LZ_MOD" + 32
        /// gives "AB_LZ_MOD32", while "AB_LZ_MOD_32" matches nothing.
        /// </summary>
        public const string AB_LZ_MOD32 = "AB_LZ_MOD32";
        public const string AB_LZ_MOD33 = "AB_LZ_MOD33";
        public const string AB_LZ_MOD34 = "AB_LZ_MOD34";
        public const string AB_LZ_MOD35 = "AB_LZ_MOD35";
        public const string AB_UPDNR = "AB_UPDNR";
        public const string AB_KIST_PTR_X = "AB_KIST_PTR_X";
        public const string AB_LOHN_ART = "AB_LOHN_ART";
        public const string AB_ID_NR = "AB_ID_NR";
        public const string AB_RECHT_PTR_X = "AB_RECHT_PTR_X";
        public const string AB_FILLER_1 = "AB_FILLER_1";
        /// <summary>
        /// Every key from the next line through AB_PA_BEWA starts with "AB_PA_", 249 keys.
        /// AB_PA_RESTFILLER at the very end adds one more, 250 in all. AB_LOPA_ORG on this line
        /// contains "PA_" but does not start with "AB_PA_".
        /// </summary>
        public const string AB_LOPA_ORG = "AB_LOPA_ORG";
        public const string AB_PA_NR = "AB_PA_NR";
        public const string AB_PA_AENDA = "AB_PA_AENDA";
        public const string AB_PA_SYSA = "AB_PA_SYSA";
        public const string AB_PA_KOLO = "AB_PA_KOLO";
        public const string AB_PA_KOBAU = "AB_PA_KOBAU";
        public const string AB_PA_KOSO = "AB_PA_KOSO";
        public const string AB_PA_RVBBG = "AB_PA_RVBBG";
        /// <summary>
        /// Stems here come in pairs ending in BBG and BEI, such as AB_PA_RVBBG with AB_PA_RVBEI,
        /// AB_PA_AVBBG with AB_PA_AVBEI, and later AB_PA_PVBBG with AB_PA_PVBEI. The two keys of a
        /// pair share the stem and differ only in that ending.
        /// </summary>
        public const string AB_PA_RVBEI = "AB_PA_RVBEI";
        public const string AB_PA_KVBBG = "AB_PA_KVBBG";
        public const string AB_PA_AVBBG = "AB_PA_AVBBG";
        public const string AB_PA_AVBEI = "AB_PA_AVBEI";
        /// <summary>
        /// StartsWith("AB_PA_GERING") matches four keys: this one, AB_PA_GERING_N, AB_PA_GERING_NEU
        /// and AB_PA_GERING3. The AB_PA_KNGERING keys do not start with it.
        /// </summary>
        public const string AB_PA_GERING = "AB_PA_GERING";
        public const string AB_PA_KNBBG = "AB_PA_KNBBG";
        public const string AB_PA_KNAGB = "AB_PA_KNAGB";
        public const string AB_PA_KNANB = "AB_PA_KNANB";
        public const string AB_PA_GFG_VB = "AB_PA_GFG_VB";
        /// <summary>
        /// Keys are grouped by index here, not by name: for each i from 1 to 11, the five keys
        /// KIST, KIMI, KIPAU, KIEV and KIRK with suffix _i sit together, 55 constants in all. Index
        /// 4 gives AB_PA_KIST_4 through AB_PA_KIRK_4 as one adjacent group. "AB_PA_KIST_1" is also
        /// a prefix of AB_PA_KIST_10 and AB_PA_KIST_11.
        /// </summary>
        public const string AB_PA_KIST_1 = "AB_PA_KIST_1";
        public const string AB_PA_KIMI_1 = "AB_PA_KIMI_1";
        public const string AB_PA_KIPAU_1 = "AB_PA_KIPAU_1";
        public const string AB_PA_KIEV_1 = "AB_PA_KIEV_1";
        public const string AB_PA_KIRK_1 = "AB_PA_KIRK_1";
        public const string AB_PA_KIST_2 = "AB_PA_KIST_2";
        public const string AB_PA_KIMI_2 = "AB_PA_KIMI_2";
        public const string AB_PA_KIPAU_2 = "AB_PA_KIPAU_2";
        public const string AB_PA_KIEV_2 = "AB_PA_KIEV_2";
        public const string AB_PA_KIRK_2 = "AB_PA_KIRK_2";
        public const string AB_PA_KIST_3 = "AB_PA_KIST_3";
        public const string AB_PA_KIMI_3 = "AB_PA_KIMI_3";
        public const string AB_PA_KIPAU_3 = "AB_PA_KIPAU_3";
        public const string AB_PA_KIEV_3 = "AB_PA_KIEV_3";
        public const string AB_PA_KIRK_3 = "AB_PA_KIRK_3";
        public const string AB_PA_KIST_4 = "AB_PA_KIST_4";
        public const string AB_PA_KIMI_4 = "AB_PA_KIMI_4";
        public const string AB_PA_KIPAU_4 = "AB_PA_KIPAU_4";
        public const string AB_PA_KIEV_4 = "AB_PA_KIEV_4";
        public const string AB_PA_KIRK_4 = "AB_PA_KIRK_4";
        public const string AB_PA_KIST_5 = "AB_PA_KIST_5";
        public const string AB_PA_KIMI_5 = "AB_PA_KIMI_5";
        public const string AB_PA_KIPAU_5 = "AB_PA_KIPAU_5";
        public const string AB_PA_KIEV_5 = "AB_PA_KIEV_5";
        public const string AB_PA_KIRK_5 = "AB_PA_KIRK_5";
        public const string AB_PA_KIST_6 = "AB_PA_KIST_6";
        public const string AB_PA_KIMI_6 = "AB_PA_KIMI_6";
        public const string AB_PA_KIPAU_6 = "AB_PA_KIPAU_6";
        public const string AB_PA_KIEV_6 = "AB_PA_KIEV_6";
        public const string AB_PA_KIRK_6 = "AB_PA_KIRK_6";
        public const string AB_PA_KIST_7 = "AB_PA_KIST_7";
        public const string AB_PA_KIMI_7 = "AB_PA_KIMI_7";
        public const string AB_PA_KIPAU_7 = "AB_PA_KIPAU_7";
        public const string AB_PA_KIEV_7 = "AB_PA_KIEV_7";
        public const string AB_PA_KIRK_7 = "AB_PA_KIRK_7";
        public const string AB_PA_KIST_8 = "AB_PA_KIST_8";
        public const string AB_PA_KIMI_8 = "AB_PA_KIMI_8";
        public const string AB_PA_KIPAU_8 = "AB_PA_KIPAU_8";
        public const string AB_PA_KIEV_8 = "AB_PA_KIEV_8";
        public const string AB_PA_KIRK_8 = "AB_PA_KIRK_8";
        public const string AB_PA_KIST_9 = "AB_PA_KIST_9";
        public const string AB_PA_KIMI_9 = "AB_PA_KIMI_9";
        public const string AB_PA_KIPAU_9 = "AB_PA_KIPAU_9";
        public const string AB_PA_KIEV_9 = "AB_PA_KIEV_9";
        public const string AB_PA_KIRK_9 = "AB_PA_KIRK_9";
        public const string AB_PA_KIST_10 = "AB_PA_KIST_10";
        public const string AB_PA_KIMI_10 = "AB_PA_KIMI_10";
        public const string AB_PA_KIPAU_10 = "AB_PA_KIPAU_10";
        public const string AB_PA_KIEV_10 = "AB_PA_KIEV_10";
        public const string AB_PA_KIRK_10 = "AB_PA_KIRK_10";
        public const string AB_PA_KIST_11 = "AB_PA_KIST_11";
        public const string AB_PA_KIMI_11 = "AB_PA_KIMI_11";
        public const string AB_PA_KIPAU_11 = "AB_PA_KIPAU_11";
        public const string AB_PA_KIEV_11 = "AB_PA_KIEV_11";
        public const string AB_PA_KIRK_11 = "AB_PA_KIRK_11";
        /// <summary>
        /// The AB_PA_KAPP_ keys run by name from 1 to 11 instead of sitting inside the groups
        /// above. For index 4, the six related keys are therefore split between the group of five
        /// and AB_PA_KAPP_4 here.
        /// </summary>
        public const string AB_PA_KAPP_1 = "AB_PA_KAPP_1";
        public const string AB_PA_KAPP_2 = "AB_PA_KAPP_2";
        public const string AB_PA_KAPP_3 = "AB_PA_KAPP_3";
        public const string AB_PA_KAPP_4 = "AB_PA_KAPP_4";
        public const string AB_PA_KAPP_5 = "AB_PA_KAPP_5";
        public const string AB_PA_KAPP_6 = "AB_PA_KAPP_6";
        public const string AB_PA_KAPP_7 = "AB_PA_KAPP_7";
        public const string AB_PA_KAPP_8 = "AB_PA_KAPP_8";
        public const string AB_PA_KAPP_9 = "AB_PA_KAPP_9";
        public const string AB_PA_KAPP_10 = "AB_PA_KAPP_10";
        public const string AB_PA_KAPP_11 = "AB_PA_KAPP_11";
        public const string AB_PA_KAMMER = "AB_PA_KAMMER";
        /// <summary>
        /// AB_PA_FREI_ keys exist for indices 1, 2, 3, 6 and 7; the last two are declared further
        /// down. A key built from "AB_PA_FREI_" with any other number matches nothing.
        /// </summary>
        public const string AB_PA_FREI_1 = "AB_PA_FREI_1";
        public const string AB_PA_FREI_2 = "AB_PA_FREI_2";
        public const string AB_PA_FREI_3 = "AB_PA_FREI_3";
        public const string AB_PA_LSTDAT = "AB_PA_LSTDAT";
        /// <summary>
        /// The five AB_PA_PAUST_ keys and the five AB_PAU_ART_ keys at the end are separate
        /// families. "AB_PA_PAUST_" never matches an AB_PAU_ART_ key.
        /// </summary>
        public const string AB_PA_PAUST_1 = "AB_PA_PAUST_1";
        public const string AB_PA_PAUST_2 = "AB_PA_PAUST_2";
        public const string AB_PA_PAUST_3 = "AB_PA_PAUST_3";
        public const string AB_PA_PAUST_4 = "AB_PA_PAUST_4";
        public const string AB_PA_PAUST_5 = "AB_PA_PAUST_5";
        /// <summary>
        /// AB_PA_FIBUBOX, declared later, is a prefix of this key, so StartsWith("AB_PA_FIBUBOX")
        /// matches both.
        /// </summary>
        public const string AB_PA_FIBUBOX_ALT = "AB_PA_FIBUBOX_ALT";
        public const string AB_PA_BERATER = "AB_PA_BERATER";
        public const string AB_PA_SAAR_BS = "AB_PA_SAAR_BS";
        public const string AB_PA_SAAR_AB = "AB_PA_SAAR_AB";
        public const string AB_PA_CURABOX = "AB_PA_CURABOX";
        /// <summary>
        /// The _N keys append "_N" to an existing stem, so AB_PA_KVBBG is a prefix of
        /// AB_PA_KVBBG_N. The same holds for the RV, AV and GERING stems.
        /// </summary>
        public const string AB_PA_KVBBG_N = "AB_PA_KVBBG_N";
        public const string AB_PA_RVBBG_N = "AB_PA_RVBBG_N";
        public const string AB_PA_AVBBG_N = "AB_PA_AVBBG_N";
        public const string AB_PA_GERING_N = "AB_PA_GERING_N";
        /// <summary>
        /// Grouped by index again, but with N before the number and KAPP inside each group: six
        /// keys for each i from 1 to 6, 36 constants. Index 3 gives AB_PA_KIST_N_3 through
        /// AB_PA_KAPP_N_3 together. Unlike the plain families, which reach 11, "AB_PA_KIST_N_7"
        /// matches nothing.
        /// </summary>
        public const string AB_PA_KIST_N_1 = "AB_PA_KIST_N_1";
        public const string AB_PA_KIMI_N_1 = "AB_PA_KIMI_N_1";
        public const string AB_PA_KIPAU_N_1 = "AB_PA_KIPAU_N_1";
        public const string AB_PA_KIEV_N_1 = "AB_PA_KIEV_N_1";
        public const string AB_PA_KIRK_N_1 = "AB_PA_KIRK_N_1";
        public const string AB_PA_KAPP_N_1 = "AB_PA_KAPP_N_1";
        public const string AB_PA_KIST_N_2 = "AB_PA_KIST_N_2";
        public const string AB_PA_KIMI_N_2 = "AB_PA_KIMI_N_2";
        public const string AB_PA_KIPAU_N_2 = "AB_PA_KIPAU_N_2";
        public const string AB_PA_KIEV_N_2 = "AB_PA_KIEV_N_2";
        public const string AB_PA_KIRK_N_2 = "AB_PA_KIRK_N_2";
        public const string AB_PA_KAPP_N_2 = "AB_PA_KAPP_N_2";
        public const string AB_PA_KIST_N_3 = "AB_PA_KIST_N_3";
        public const string AB_PA_KIMI_N_3 = "AB_PA_KIMI_N_3";
        public const string AB_PA_KIPAU_N_3 = "AB_PA_KIPAU_N_3";
        public const string AB_PA_KIEV_N_3 = "AB_PA_KIEV_N_3";
        public const string AB_PA_KIRK_N_3 = "AB_PA_KIRK_N_3";
        public const string AB_PA_KAPP_N_3 = "AB_PA_KAPP_N_3";
        public const string AB_PA_KIST_N_4 = "AB_PA_KIST_N_4";
        public const string AB_PA_KIMI_N_4 = "AB_PA_KIMI_N_4";
        public const string AB_PA_KIPAU_N_4 = "AB_PA_KIPAU_N_4";
        public const string AB_PA_KIEV_N_4 = "AB_PA_KIEV_N_4";
        public const string AB_PA_KIRK_N_4 = "AB_PA_KIRK_N_4";
        public const string AB_PA_KAPP_N_4 = "AB_PA_KAPP_N_4";
        public const string AB_PA_KIST_N_5 = "AB_PA_KIST_N_5";
        public const string AB_PA_KIMI_N_5 = "AB_PA_KIMI_N_5";
        public const string AB_PA_KIPAU_N_5 = "AB_PA_KIPAU_N_5";
        public const string AB_PA_KIEV_N_5 = "AB_PA_KIEV_N_5";
        public const string AB_PA_KIRK_N_5 = "AB_PA_KIRK_N_5";
        public const string AB_PA_KAPP_N_5 = "AB_PA_KAPP_N_5";
        public const string AB_PA_KIST_N_6 = "AB_PA_KIST_N_6";
        public const string AB_PA_KIMI_N_6 = "AB_PA_KIMI_N_6";
        public const string AB_PA_KIPAU_N_6 = "AB_PA_KIPAU_N_6";
        public const string AB_PA_KIEV_N_6 = "AB_PA_KIEV_N_6";
        public const string AB_PA_KIRK_N_6 = "AB_PA_KIRK_N_6";
        public const string AB_PA_KAPP_N_6 = "AB_PA_KAPP_N_6";
        /// <summary>
        /// The endings differ among these three keys: AB_PA_KNBBG_N uses "_N", while the next two
        /// use "_NEU". "AB_PA_KNAGB_N" equals no constant, even though it is a prefix of
        /// AB_PA_KNAGB_NEU.
        /// </summary>
        public const string AB_PA_KNBBG_N = "AB_PA_KNBBG_N";
        public const string AB_PA_KNAGB_NEU = "AB_PA_KNAGB_NEU";
        public const string AB_PA_KNANB_NEU = "AB_PA_KNANB_NEU";
        public const string AB_PA_SWCOL = "AB_PA_SWCOL";
        public const string AB_PA_FREI_6 = "AB_PA_FREI_6";
        public const string AB_PA_NEURV = "AB_PA_NEURV";
        public const string AB_PA_ALTAV = "AB_PA_ALTAV";
        /// <summary>
        /// AB_PA_ALTKNAG and AB_PA_ALTKNAG_N are distinct keys, and the first is a prefix of the
        /// second, as with the KNAN pair.
        /// </summary>
        public const string AB_PA_ALTKNAG = "AB_PA_ALTKNAG";
        public const string AB_PA_ALTKNAN = "AB_PA_ALTKNAN";
        public const string AB_PA_ALTKNAG_N = "AB_PA_ALTKNAG_N";
        public const string AB_PA_ALTKNAN_N = "AB_PA_ALTKNAN_N";
        public const string AB_PA_KNGERING = "AB_PA_KNGERING";
        public const string AB_PA_KNGERING_N = "AB_PA_KNGERING_N";
        public const string AB_PA_FREI_7 = "AB_PA_FREI_7";
        /// <summary>
        /// These ALT keys end in "_N". AB_PA_ALTGFG_VBN further down ends in "VBN" with no
        /// underscore before N, unlike AB_PA_GFG_VB_N, so one suffix rule cannot build both.
        /// </summary>
        public const string AB_PA_ALTKVBBG_N = "AB_PA_ALTKVBBG_N";
        public const string AB_PA_ALTRVBBG_N = "AB_PA_ALTRVBBG_N";
        public const string AB_PA_ALTAVBBG_N = "AB_PA_ALTAVBBG_N";
        /// <summary>
        /// AB_PA_GERING_NEU and AB_PA_GERING_N are both declared and are different keys.
        /// AB_PA_KNGERING_NEU and AB_PA_KNGERING_N likewise coexist.
        /// </summary>
        public const string AB_PA_GERING_NEU = "AB_PA_GERING_NEU";
        public const string AB_PA_ALTKNBBG_N = "AB_PA_ALTKNBBG_N";
        public const string AB_PA_KNGERING_NEU = "AB_PA_KNGERING_NEU";
        /// <summary>
        /// After AB_PA_PSTABMO, the digit sits between "AB_PA_PST_" and the ending, for 1 to 5 with
        /// BN and then with BA. "AB_PA_PST_" + 3 + "BA" gives AB_PA_PST_3BA.
        /// </summary>
        public const string AB_PA_PSTABMO = "AB_PA_PSTABMO";
        public const string AB_PA_PST_1BN = "AB_PA_PST_1BN";
        public const string AB_PA_PST_2BN = "AB_PA_PST_2BN";
        public const string AB_PA_PST_3BN = "AB_PA_PST_3BN";
        public const string AB_PA_PST_4BN = "AB_PA_PST_4BN";
        public const string AB_PA_PST_5BN = "AB_PA_PST_5BN";
        public const string AB_PA_PST_1BA = "AB_PA_PST_1BA";
        public const string AB_PA_PST_2BA = "AB_PA_PST_2BA";
        public const string AB_PA_PST_3BA = "AB_PA_PST_3BA";
        public const string AB_PA_PST_4BA = "AB_PA_PST_4BA";
        public const string AB_PA_PST_5BA = "AB_PA_PST_5BA";
        public const string AB_PA_MITBOX = "AB_PA_MITBOX";
        public const string AB_PA_KOZAPL = "AB_PA_KOZAPL";
        public const string AB_PA_ANZAPL = "AB_PA_ANZAPL";
        public const string AB_PA_KOZARB = "AB_PA_KOZARB";
        public const string AB_PA_ANZARB = "AB_PA_ANZARB";
        public const string AB_PA_LOHN_DAT = "AB_PA_LOHN_DAT";
        public const string AB_PA_PVBBG = "AB_PA_PVBBG";
        public const string AB_PA_PVBEI = "AB_PA_PVBEI";
        public const string AB_PA_NEUPV = "AB_PA_NEUPV";
        public const string AB_PA_PVBBG_N = "AB_PA_PVBBG_N";
        public const string AB_PA_ALTPVBBG_N = "AB_PA_ALTPVBBG_N";
        public const string AB_PA_GFG_VB_N = "AB_PA_GFG_VB_N";
        public const string AB_PA_ALTGFG_VBN = "AB_PA_ALTGFG_VBN";
        public const string AB_PA_DALTETEC_NR_A = "AB_PA_DALTETEC_NR_A";
        public const string AB_PA_ASCII = "AB_PA_ASCII";
        public const string AB_PA_BEZUG_W = "AB_PA_BEZUG_W";
        public const string AB_PA_BEZUG_O = "AB_PA_BEZUG_O";
        public const string AB_PA_KOSOB = "AB_PA_KOSOB";
        public const string AB_PA_RLOLA = "AB_PA_RLOLA";
        public const string AB_PA_NAKU = "AB_PA_NAKU";
        public const string AB_PA_PROT = "AB_PA_PROT";
        public const string AB_PA_SEE_BBG = "AB_PA_SEE_BBG";
        public const string AB_PA_SEE_UNF = "AB_PA_SEE_UNF";
        public const string AB_PA_SEE_AG = "AB_PA_SEE_AG";
        public const string AB_PA_SEE_AN = "AB_PA_SEE_AN";
        public const string AB_PA_NETZWERK = "AB_PA_NETZWERK";
        /// <summary>
        /// Six AB_PA_DUKV_ keys exist: the four here and AB_PA_DUKV_ALLG and AB_PA_DUKV_ERMA
        /// further on. "AB_PA_DUKV_ALL" matches three of them.
        /// </summary>
        public const string AB_PA_DUKV_ALLW = "AB_PA_DUKV_ALLW";
        public const string AB_PA_DUKV_ALLO = "AB_PA_DUKV_ALLO";
        public const string AB_PA_DUKV_ERMW = "AB_PA_DUKV_ERMW";
        public const string AB_PA_DUKV_ERMO = "AB_PA_DUKV_ERMO";
        public const string AB_PA_DM_EURO = "AB_PA_DM_EURO";
        public const string AB_PA_DEUEV_UMST98 = "AB_PA_DEUEV_UMST98";
        public const string AB_PA_KOWIN = "AB_PA_KOWIN";
        public const string AB_PA_DAKOTA = "AB_PA_DAKOTA";
        /// <summary>
        /// AB_PA_IND_NR, declared later, is a prefix of this key, so StartsWith("AB_PA_IND_NR")
        /// matches both.
        /// </summary>
        public const string AB_PA_IND_NR_A = "AB_PA_IND_NR_A";
        public const string AB_PA_RZ_KENNZ = "AB_PA_RZ_KENNZ";
        public const string AB_PA_KK_AUTOKORR = "AB_PA_KK_AUTOKORR";
        public const string AB_PA_DALTETEC_NR = "AB_PA_DALTETEC_NR";
        public const string AB_PA_UMU = "AB_PA_UMU";
        public const string AB_PA_GERING3 = "AB_PA_GERING3";
        public const string AB_PA_IND_NR = "AB_PA_IND_NR";
        public const string AB_PA_TRANS_STA = "AB_PA_TRANS_STA";
        public const string AB_PA_MIT_FIMEN = "AB_PA_MIT_FIMEN";
        public const string AB_PA_FIBUBOX = "AB_PA_FIBUBOX";
        public const string AB_PA_ATZ_UM04 = "AB_PA_ATZ_UM04";
        public const string AB_PA_ZUS_KV = "AB_PA_ZUS_KV";
        public const string AB_PA_KRA_GELD = "AB_PA_KRA_GELD";
        public const string AB_PA_ZUS_PV = "AB_PA_ZUS_PV";
        public const string AB_PA_DUKV_ALLG = "AB_PA_DUKV_ALLG";
        public const string AB_PA_DUKV_ERMA = "AB_PA_DUKV_ERMA";
        /// <summary>
        /// "AB_PA_NLS_FAKT" is also a prefix of AB_PA_NLS_FAKT2 a few lines down.
        /// </summary>
        public const string AB_PA_NLS_FAKT = "AB_PA_NLS_FAKT";
        public const string AB_PA_KISON5 = "AB_PA_KISON5";
        public const string AB_PA_SYNC = "AB_PA_SYNC";
        public const string AB_PA_NLS_FAKT2 = "AB_PA_NLS_FAKT2";
        public const string AB_PA_OHNE_KERN = "AB_PA_OHNE_KERN";
        public const string AB_PA_ANW_ART = "AB_PA_ANW_ART";
        public const string AB_PA_BAV_SATZ = "AB_PA_BAV_SATZ";
        public const string AB_PA_BAV_STFREI = "AB_PA_BAV_STFREI";
        public const string AB_PA_BAV_PSTGRENZ = "AB_PA_BAV_PSTGRENZ";
        public const string AB_PA_KM_GRENZE = "AB_PA_KM_GRENZE";
        public const string AB_PA_KM_SATZ = "AB_PA_KM_SATZ";
        public const string AB_PA_JAEG = "AB_PA_JAEG";
        public const string AB_PA_FIPAWO_EIND = "AB_PA_FIPAWO_EIND";
        public const string AB_PA_WARN_ANZARB = "AB_PA_WARN_ANZARB";
        public const string AB_PA_KGS_ADATEI_NR = "AB_PA_KGS_ADATEI_NR";
        public const string AB_PA_KOSOD = "AB_PA_KOSOD";
        public const string AB_PA_UMKST = "AB_PA_UMKST";
        public const string AB_PA_PIO_KZAHL = "AB_PA_PIO_KZAHL";
        public const string AB_PA_CONTROL = "AB_PA_CONTROL";
        public const string AB_PA_MITPAWO = "AB_PA_MITPAWO";
        public const string AB_PA_AUTOM = "AB_PA_AUTOM";
        public const string AB_PA_INSUML = "AB_PA_INSUML";
        /// <summary>
        /// AB_PA_HENTG_ and AB_PA_MINDEG_ keys are interleaved for indices 1 and 2 only, four
        /// constants.
        /// </summary>
        public const string AB_PA_HENTG_1 = "AB_PA_HENTG_1";
        public const string AB_PA_MINDEG_1 = "AB_PA_MINDEG_1";
        public const string AB_PA_HENTG_2 = "AB_PA_HENTG_2";
        public const string AB_PA_MINDEG_2 = "AB_PA_MINDEG_2";
        /// <summary>
        /// These three keys share "AB_PA_BEKV_". A suffix test on "_ALLG" or "_ERMA" also matches
        /// the DUKV keys with the same endings.
        /// </summary>
        public const string AB_PA_BEKV_ALLG = "AB_PA_BEKV_ALLG";
        public const string AB_PA_BEKV_ERMA = "AB_PA_BEKV_ERMA";
        public const string AB_PA_BEKV_VBE = "AB_PA_BEKV_VBE";
        public const string AB_PA_O_CHECKL = "AB_PA_O_CHECKL";
        public const string AB_PA_BEWA = "AB_PA_BEWA";
        public const string AB_O_BN_KPP = "AB_O_BN_KPP";
        /// <summary>
        /// The five AB_PAU_ART_ keys start with "AB_PA" but not "AB_PA_", since U follows PA. A
        /// scan for "AB_PA" therefore picks them up, while a scan for "AB_PA_" does not.
        /// </summary>
        public const string AB_PAU_ART_1 = "AB_PAU_ART_1";
        public const string AB_PAU_ART_2 = "AB_PAU_ART_2";
        public const string AB_PAU_ART_3 = "AB_PAU_ART_3";
        public const string AB_PAU_ART_4 = "AB_PAU_ART_4";
        public const string AB_PAU_ART_5 = "AB_PAU_ART_5";
        /// <summary>
        /// AB_ADDIPORT and AB_LZ_ADDIPORT are separate keys. Only a suffix test on "ADDIPORT"
        /// matches both.
        /// </summary>
        public const string AB_ADDIPORT = "AB_ADDIPORT";
        /// <summary>
        /// This last key starts with "AB_PA_" but sits after keys that do not, so the contiguous
        /// AB_PA_ run ends at AB_PA_BEWA while one more AB_PA_ key follows here.
        /// </summary>
        public const string AB_PA_RESTFILLER = "AB_PA_RESTFILLER";
    }
}
