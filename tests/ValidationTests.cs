/*
 * Pins down what the Validation checks accept, each through codes that pass and near misses that
 * fail, such as one character too few, a wrong prefix letter or a letter among the digits. Numbers
 * and dates are tested under the invariant culture, and the cart test runs four related checks on
 * the same codes, showing which cart codes count as more than one kind.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace AppShareLibrary.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Only ASCII digits pass
        /// </summary>
        [Theory]
        [InlineData("0123", true)]
        [InlineData("12a", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void IsDigit(string value, bool expected)
        {
            Assert.Equal(expected, Validation.IsDigit(value));
        }

        /// <summary>
        /// Numbers and dates are read in the current culture
        /// </summary>
        [Theory]
        [InlineData("-1.5", true, false)]
        [InlineData("2026-12-13", false, true)]
        [InlineData("12x", false, false)]
        [InlineData("", false, false)]
        [InlineData(null, false, false)]
        public void IsNumericAndIsDate(string value, bool numeric, bool date)
        {
            // Saves the thread culture and sets the invariant one so -1.5 and 2026-12-13 parse the
            // same on any machine; the finally block restores it so later tests on this thread
            // keep their culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(numeric, Validation.IsNumeric(value));
                Assert.Equal(date, Validation.IsDate(value));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Each kind of scanned code accepts its own form and refuses a near miss
        /// </summary>
        [Theory]
        [InlineData("1TBL000012345", true)]
        [InlineData("GCGYPab-1", true)]
        [InlineData("1TBL00001234", false)]
        [InlineData("1TBX000012345", false)]
        [InlineData("1TBL00001234a", false)]
        [InlineData("GCGYXab-1", false)]
        public void IsTable(string code, bool expected)
        {
            // Two forms pass: 1TBL with nine digits, and GCGYP with a suffix; one digit short, TBX
            // for TBL, a letter among the digits or GCGYX all fail.
            Assert.Equal(expected, Validation.IsTable(code));
        }

        /// <summary>
        /// Nine digits pass; eight digits or a letter among them fail.
        /// </summary>
        [Theory]
        [InlineData("123456789", true)]
        [InlineData("12345678", false)]
        [InlineData("1234a6789", false)]
        public void IsTray(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsTray(code));
        }

        /// <summary>
        /// P followed by nine digits passes; eight digits, Q for P or a letter among the digits
        /// fail.
        /// </summary>
        [Theory]
        [InlineData("P123456789", true)]
        [InlineData("P12345678", false)]
        [InlineData("Q123456789", false)]
        [InlineData("P1234a6789", false)]
        public void IsPallat(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsPallat(code));
        }

        /// <summary>
        /// LOC passes alone or after one leading character, as does SEED-ROOM-01; LO, LOC after two
        /// characters and the shortened SEED-ROO fail.
        /// </summary>
        [Theory]
        [InlineData("xLOC-01", true)]
        [InlineData("LOC", true)]
        [InlineData("SEED-ROOM-01", true)]
        [InlineData("LO", false)]
        [InlineData("xxLOC", false)]
        [InlineData("SEED-ROO", false)]
        public void IsLocation(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsLocation(code));
        }

        /// <summary>
        /// Each row gives the expected IsCart, IsFullCart, IsHalfCart and IsCCRackCart results:
        /// 8GCG12345 is both full and half, HCRT is half only, CCUSA1234567 without -X fails, and
        /// every malformed code fails all four.
        /// </summary>
        [Theory]
        [InlineData("1GCG12345", true, true, false, false)]
        [InlineData("FCRT12345", true, true, false, false)]
        [InlineData("8GCG12345", true, true, true, false)]
        [InlineData("HCRT12345", true, false, true, false)]
        [InlineData("CCUSA1234567-X", true, false, false, true)]
        [InlineData("FCRT1234", false, false, false, false)]
        [InlineData("1GCG1234a", false, false, false, false)]
        [InlineData("HCRT1234a", false, false, false, false)]
        [InlineData("XCRT12345", false, false, false, false)]
        [InlineData("CCUSB1234567-X", false, false, false, false)]
        [InlineData("CCUSA1234567", false, false, false, false)]
        public void IsCart(string code, bool cart, bool fullCart, bool halfCart, bool ccRackCart)
        {
            Assert.Equal(cart, Validation.IsCart(code));
            Assert.Equal(fullCart, Validation.IsFullCart(code));
            Assert.Equal(halfCart, Validation.IsHalfCart(code));
            Assert.Equal(ccRackCart, Validation.IsCCRackCart(code));
        }

        /// <summary>
        /// Six digits pass; five, or a letter among them, fail.
        /// </summary>
        [Theory]
        [InlineData("202650", true)]
        [InlineData("20265", false)]
        [InlineData("2026a0", false)]
        public void IsYearWeek(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsYearWeek(code));
        }

        /// <summary>
        /// A and eight digits, or TS or GS and eight digits, pass; a leading digit, seven digits,
        /// XS or a trailing letter fail.
        /// </summary>
        [Theory]
        [InlineData("A12345678", true)]
        [InlineData("TS12345678", true)]
        [InlineData("GS12345678", true)]
        [InlineData("112345678", false)]
        [InlineData("A1234567", false)]
        [InlineData("XS12345678", false)]
        [InlineData("TS1234567a", false)]
        public void IsOrderNo(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsOrderNo(code));
        }

        /// <summary>
        /// Eight digits pass, seven do not.
        /// </summary>
        [Theory]
        [InlineData("12345678", true)]
        [InlineData("1234567", false)]
        [InlineData("1234a678", false)]
        public void IsPickID(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsPickID(code));
        }

        /// <summary>
        /// Seven digits pass, six do not.
        /// </summary>
        [Theory]
        [InlineData("1234567", true)]
        [InlineData("123456", false)]
        [InlineData("1234a67", false)]
        public void IsBoxNo(string code, bool expected)
        {
            Assert.Equal(expected, Validation.IsBoxNo(code));
        }
    }
}
