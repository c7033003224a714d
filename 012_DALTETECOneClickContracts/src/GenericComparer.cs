using System;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Comparisons that tolerate null: null equals null and sorts below every non-null value. For
    /// example, IsLesserThan(null, "a") is true, and IsGreaterThan(null, null) is false.
    /// </summary>
    public static class GenericComparer
    {
        /// <summary>
        /// The public methods only evaluate the sign of these results, never the magnitude.
        /// </summary>
        private const int EQUAL = 0;
        private const int LESSER_THAN = -1;
        private const int BIGGER_THAN = 1;

        /// <summary>
        /// For value types the ReferenceEquals checks box both arguments and never succeed, so
        /// structs always reach CompareTo.
        /// </summary>
        private static int Compare<T>(T a, T b)
            where T : IComparable<T>
        {
            // Prüft, ob a und b auf dieselben Objekte verweisen oder beides null sind
            if (ReferenceEquals(a, b))
            {
                return EQUAL; // Dann ist a mit b gleich groß.
            }

            // Prüft, ob a null ist (b kann dabei nicht null sein, weil sonst der Vergleich oben true geliefert hätte)
            if (ReferenceEquals(a, null))
            {
                return LESSER_THAN; // Dann ist b größer als a.
            }

            // Prüft, ob b null ist (a kann dabei nicht null sein, weil sonst der Vergleich oben true geliefert hätte)
            if (ReferenceEquals(b, null))
            {
                return BIGGER_THAN; // Dann ist a größer als b.
            }

            // Wenn die Ausführung an diesem Punkt angelangt, dann wurde weder a noch b auf null gesetzt.
            // Der CompareTo-Aufruf ist daher unbedenklich.
            return a.CompareTo(b);
        }

        /// <summary>
        /// Vergleich: a > b
        /// </summary>
        /// <typeparam name="T">Generischer Typ (muss IComparable implementieren)</typeparam>
        /// <param name="a">Zu vergleichendes Objekt 1.</param>
        /// <param name="b">Zu vergleichendes Objekt 2.</param>
        /// <returns>true, falls Objekt 1 größer als Objekt 2.</returns>
        public static bool IsGreaterThan<T>(T a, T b)
            where T : IComparable<T>
        {
            return Compare(a, b) > 0;
        }

        /// <summary>
        /// Vergleich: a >= b
        /// </summary>
        /// <typeparam name="T">Generischer Typ (muss IComparable implementieren)</typeparam>
        /// <param name="a">Zu vergleichendes Objekt 1.</param>
        /// <param name="b">Zu vergleichendes Objekt 2.</param>
        /// <returns>true, falls Objekt 1 größer oder gleich groß als Objekt 2.</returns>
        public static bool IsGreaterThanOrEqual<T>(T a, T b)
            where T : IComparable<T>
        {
            return Compare(a, b) >= 0;
        }

        /// <summary>
        /// Vergleich: a &lt; b
        /// </summary>
        /// <typeparam name="T">Generischer Typ (muss IComparable implementieren)</typeparam>
        /// <param name="a">Zu vergleichendes Objekt 1.</param>
        /// <param name="b">Zu vergleichendes Objekt 2.</param>
        /// <returns>true, falls Objekt 1 kleiner als Objekt 2.</returns>
        public static bool IsLesserThan<T>(T a, T b)
            where T : IComparable<T>
        {
            return Compare(a, b) < 0;
        }

        /// <summary>
        /// Vergleich: a &lt;= b
        /// </summary>
        /// <typeparam name="T">Generischer Typ (muss IComparable implementieren)</typeparam>
        /// <param name="a">Zu vergleichendes Objekt 1.</param>
        /// <param name="b">Zu vergleichendes Objekt 2.</param>
        /// <returns>true, falls Objekt 1 kleiner oder gleich groß als Objekt 2.</returns>
        public static bool IsLesserThanOrEqual<T>(T a, T b)
            where T : IComparable<T>
        {
            return Compare(a, b) <= 0;
        }

        /// <summary>
        /// Vergleich: a == b?
        /// </summary>
        /// <typeparam name="T">Generischer Typ (muss IEquatable implementieren)</typeparam>
        /// <param name="a">Zu vergleichendes Objekt 1.</param>
        /// <param name="b">Zu vergleichendes Objekt 2.</param>
        /// <returns>true, falls Objekt 1 gleich Objekt 2.</returns>
        public static bool AreEqual<T>(T a, T b)
            where T : IEquatable<T>
        {
            // null equals only null; in every other case T's own Equals decides.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (ReferenceEquals(a, null))
            {
                return false;
            }

            if (ReferenceEquals(b, null))
            {
                return false;
            }

            return a.Equals(b);
        }
    }
}
