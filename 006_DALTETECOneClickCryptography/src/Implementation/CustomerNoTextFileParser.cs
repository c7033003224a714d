/*
 * Reads a text file of customer numbers into two lists, Sv and Elster. A line without a semicolon
 * goes wholly to the Sv list; otherwise its first column feeds Sv and its second feeds Elster, and
 * any header line containing "Akte;Rewe" is skipped. ParseLine turns one field into numbers: a
 * range "a-b" expands to every number from the smaller to the larger, otherwise the first run of 6
 * to 12 digits gives one number. Line order and duplicates are kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace DALTETEC.OneClick.Cryptography.Implementation
{
    /// <summary>
    /// CustomerNoTextFileParser.
    /// </summary>
    public class CustomerNoTextFileParser
    {
        #region ParseLineToCustNo
        /// <summary>
        /// Returns an empty list, never null, for empty input, for text without a 6 to 12 digit
        /// number, or for numbers above int.MaxValue, e.g. a 12-digit number fails int.TryParse.
        /// </summary>
        private static IEnumerable<int> ParseLine(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return new List<int>();
            }

            // Only the first range in the line is used; any text around it is ignored.
            var match = Regex.Match(line, @"\d{6,12}-\d{6,12}");
            if (match.Success)
            {
                var nos = match.Value.Split('-');

                if (nos.Length != 2)
                {
                    return new List<int>();
                }

                int no1;
                if (!int.TryParse(nos[0], out no1))
                {
                    return new List<int>();
                }

                int no2;
                if (!int.TryParse(nos[1], out no2))
                {
                    return new List<int>();
                }

                var cusNos = new List<int>();

                if (no1 == no2)
                {
                    cusNos.Add(no1);
                    return cusNos;
                }

                // Reversed ranges are swapped, so "100005-100002" yields 100002, 100003, 100004,
                // 100005.
                if (no2 < no1)
                {
                    var tempNo = no1;
                    no1 = no2;
                    no2 = tempNo;
                }

                // The upper bound is added after the loop rather than using i <= no2, which would
                // overflow and never end if no2 were int.MaxValue.
                for (int i = no1; i < no2; i++)
                {
                    cusNos.Add(i);
                }

                cusNos.Add(no2);

                return cusNos;
            }

            // Reached only when no range matched; digit runs shorter than six produce nothing.
            match = Regex.Match(line, @"\d{6,12}");
            if (match.Success)
            {
                int no;
                if (!int.TryParse(match.Value, out no))
                {
                    return new List<int>();
                }

                var cusNo = new List<int> { no };
                return cusNo;
            }

            return new List<int>();
        }
        #endregion

        #region Parse CustomerNoFileNew
        public Tuple<IEnumerable<int>, IEnumerable<int>> ParseCustomerNoFileNew(FileInfo fi)
        {
            // A missing file gives two empty lists rather than an exception.
            if (!fi.Exists)
            {
                return new Tuple<IEnumerable<int>, IEnumerable<int>>(new List<int>(), new List<int>());
            }

            var availableSvCustomerNos = new List<int>();
            var availableElsterCustomerNos = new List<int>();
            using (var reader = new StreamReader(fi.FullName))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();

                    // Lines containing "Akte;Rewe" are treated as the header row and skipped.
                    if (string.IsNullOrEmpty(line) || line.Contains("Akte;Rewe"))
                    {
                        continue;
                    }

                    if (!line.Contains(";"))
                    {
                        availableSvCustomerNos.AddRange(ParseLine(line));
                        continue;
                    }

                    var strings = line.Split(';');

                    if (!string.IsNullOrEmpty(strings[0]))
                    {
                        availableSvCustomerNos.AddRange(ParseLine(strings[0]));
                    }

                    // Columns after the second are ignored. A line such as "123456;" still splits
                    // into two parts, so strings[1] exists.
                    if (!string.IsNullOrEmpty(strings[1]))
                    {
                        availableElsterCustomerNos.AddRange(ParseLine(strings[1]));
                    }
                }
            }

            // Item1 holds the Sv numbers, Item2 the Elster numbers.
            return new Tuple<IEnumerable<int>, IEnumerable<int>>(availableSvCustomerNos, availableElsterCustomerNos);
        }
        #endregion
    }
}
