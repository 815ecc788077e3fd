/*
 * Natural-order string comparison. Each string is split into runs of digits and runs of
 * non-digits. Runs at the same position are compared numerically when both are digit runs, and
 * with culture-aware string CompareTo otherwise. The first unequal pair decides the result. If
 * every pair compared is equal, the difference in string length decides.
 */
using System;
using System.Collections.Generic;

namespace PurchaseOrderCreater
{
    public class CustomComparer : IComparer<string>
    {

        /// <summary>
        /// Example: for "A2" against "A10", the runs "A" and "A" tie, then 2 is compared with 10
        /// and gives -1, so "A2" sorts before "A10". Neither argument may be null.
        /// </summary>
        public int Compare(string x, string y)
        {
            int lenthA = x.Length;
            int lenthB = y.Length;
            int i = 0;
            int j = 0;

            while (i < lenthA && j < lenthB)
            {
                char charA = x[i];
                char charB = y[j];

                char[] textA = new char[lenthA];
                int count = 0;

                char[] textB = new char[lenthB];
                int iC = 0;

                // A run continues while each next character has the same digit-ness as the run's
                // first character, or until the string ends.
                do
                {
                    textA[count++] = charA;
                    i++;
                    if (i >= lenthA)
                    {
                        break;
                    }
                    charA = x[i];
                }
                while (char.IsDigit(charA) == char.IsDigit(textA[0]));
                do
                {
                    textB[iC++] = charB;
                    j++;
                    if (j >= lenthB)
                    {
                        break;
                    }
                    charB = y[j];
                }
                while (char.IsDigit(charB) == char.IsDigit(textB[0]));
                string strA = new string(textA);
                string strB = new string(textB);
                int theResult;
                if (char.IsDigit(textA[0]) && char.IsDigit(textB[0]))
                {
                    // A digit run longer than int can hold, such as eleven digits, makes
                    // Int32.Parse throw OverflowException.
                    int firsPartResult = Int32.Parse(strA);
                    int secondPartResult = Int32.Parse(strB);
                    theResult = firsPartResult.CompareTo(secondPartResult);
                }
                else
                {
                    theResult = strA.CompareTo(strB);
                }

                if (theResult != 0)
                {
                    return theResult;
                }
            }
            // Reached when one string runs out of runs and every compared pair tied. For "A1"
            // against "A01", 1 equals 1 numerically, so the result is 2 - 3 = -1.
            return lenthA - lenthB;
        }
    }
}
