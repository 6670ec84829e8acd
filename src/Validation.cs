/*
 * Tells what kind of code a string is by its shape: a fixed length, literal letters at fixed
 * places and runs of ASCII digits. IsDigit is the base most checks build on, and IsCart joins the
 * full, half and CCRack cart checks. Only IsDigit, IsNumeric and IsDate return false for null; the
 * rest read Length first and throw on null. Literal matches use string ==, so they are
 * case-sensitive and "tbl" does not match "TBL".
 */
using System;

namespace AppShareLibrary
{
    /// <summary>
    /// 値の妥当性の検査ユーティリティクラス
    /// </summary>
    public class Validation
    {
        /// <summary>
        /// 数字かどうか。最初の一桁目が0も許可する
        /// </summary>
        public static bool IsDigit(string x)
        {
            if (string.IsNullOrEmpty(x))
            {
                return false;
            }

            for (int i = 0; i < x.Length; i++)
            {
                // Only the characters '0' to '9' pass, so "007" is true while "-7", "1.5", " 7"
                // and full-width digits are false.
                if (x[i] < '0')
                {
                    return false;
                }
                else if (x[i] > '9')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 数値かどうか
        /// </summary>
        public static bool IsNumeric(string x)
        {
            bool ret = true;

            if (string.IsNullOrEmpty(x))
            {
                return false;
            }

            try
            {
                // double.Parse follows the current culture and accepts a sign, decimal point,
                // exponent, group separators and surrounding spaces, so "-1.5e3" counts as
                // numeric; any exception becomes false.
                double.Parse(x);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 日付形式かどうか
        /// </summary>
        public static bool IsDate(string x)
        {
            bool ret = true;
            if (string.IsNullOrEmpty(x))
            {
                return false;
            }

            try
            {
                // DateTime.Parse also follows the current culture, so the same text can be a date
                // on one machine and not on another.
                DateTime.Parse(x);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// テーブルの値かどうか
        /// </summary>
        public static bool IsTable(string str)
        {
            // 13 characters: one digit, "TBL", then nine digits from index 4, as in
            // "1TBL000000001".
            if (str.Length == 13 &&
                                Validation.IsDigit(str.Substring(0, 1)) &&
                                str.Substring(1, 3) == "TBL" &&
                                Validation.IsDigit(str.Substring(4)))
            {
                return true;
            }
            // This shape checks only the five-letter prefix; the last four characters may be
            // anything.
            if (str.Length == 9 &&
                                str.Substring(0, 5) == "GCGYP")
            {
                return true;
            }
            return false;
        }
        

        /// <summary>
        /// トレーの値かどうか
        /// </summary>
        public static bool IsTray(string str)
        {
            if (str.Length == 9 &&
                Validation.IsDigit(str))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// パレットの値かどうか
        /// </summary>
        public static bool IsPallat(string x)
        {
            if (x.Length == 10 &&
                x.Substring(0, 1) == "P" &&
                Validation.IsDigit(x.Substring(1, 9)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ロケーションかどうか
        /// </summary>
        public static bool IsLocation(string x)
        {
            // The && binds before ||, so this is true when "LOC" sits at index 1 behind any one
            // character, as in "1LOC", or at the very start; each length test guards its
            // Substring.
            if ((x.Length >= 4 && x.Substring(1, 3) == "LOC") ||
                (x.Length >= 3 && x.Substring(0, 3) == "LOC"))
            {
                return true;
            }
            // 播種室棚用の条件
            if (x.Length >= 9 &&
                (x.Substring(0, 9) == "SEED-ROOM"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// カートの値かどうか
        /// </summary>
        public static bool IsCart(string x)
        {
            // Each check returns true on its own, so their order does not change the result;
            // "8GCG12345" passes both the full and half cart checks.
            if (Validation.IsFullCart(x))
            {
                return true;
            }
            else if (Validation.IsHalfCart(x))
            {
                return true;
            }
            else if (Validation.IsCCRackCart(x))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CCRackかどうか
        /// </summary>
        public static bool IsCCRackCart(string x)
        {
            if (x.Length == 14 &&
                x.Substring(0, 5) == "CCUSA")
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// フルカートかどうか
        /// </summary>
        public static bool IsFullCart(string x)
        {
            if (x.Length == 9)
            {
                // Read as (digit then "GCG") or "FCRT", then the five characters from index 4 must
                // be digits: "1GCG12345" and "FCRT00001" pass, "FCRTA0001" does not.
                if ((Validation.IsDigit(x.Substring(0, 1)) && x.Substring(1, 3) == "GCG") ||
                    x.Substring(0, 4) == "FCRT")
                {

                    if (Validation.IsDigit(x.Substring(4)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ハーフカートかどうか
        /// </summary>
        public static bool IsHalfCart(string x)
        {
            if (x.Length == 9)
            {
                if (x.Substring(0, 4) == "8GCG" ||
                    x.Substring(0, 4) == "HCRT")
                {

                    if (Validation.IsDigit(x.Substring(4)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 年-週かどうか
        /// </summary>
        public static bool IsYearWeek(string x)
        {
            // Only length and digits are checked, so "999999" passes with no range check on year
            // or week.
            if (x.Length == 6 &&
                Validation.IsDigit(x))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// オーダー番号はかどうか
        /// </summary>
        /// <remarks>
        /// TS・GSから始まるものもオーダー番号とみなす。
        /// </remarks>
        public static bool IsOrderNo(string x)
        {
            // The first character may be any non-digit, not only a letter: "A12345678" passes,
            // while "TS1234567" fails because "S" is not a digit.
            if (x.Length == 9 &&
                !Validation.IsDigit(x.Substring(0, 1)) &&
                Validation.IsDigit(x.Substring(1)))
            {
                return true;
            }

            if (x.Length == 10)
            {
                // The ten-character form is "TS" or "GS" followed by eight digits, as in
                // "TS12345678".
                if (x.Substring(0, 2).Equals("TS") ||
                    x.Substring(0, 2).Equals("GS"))
                {
                    if (Validation.IsDigit(x.Substring(2)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ピックIDかどうか
        /// </summary>
        public static bool IsPickID(string x)
        {
            if (x.Length == 8 &&
                Validation.IsDigit(x))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 箱No.かどうか
        /// </summary>
        public static bool IsBoxNo(string x)
        {
            if (x.Length == 7 &&
                Validation.IsDigit(x))
            {
                return true;
            }
            return false;
        }
    }

}
