/*
 * Checks two input rules directly: jugeNumber returns 0 only for a whole number and 1 otherwise,
 * and validAtSym accepts a string only when there is text on both sides of the @.
 */
using System.Linq;
using TEMPer232U.ClassModle;
using TEMPerV1._0.ClassModle;
using Xunit;

namespace TEMPer232U.Tests
{
    public class RuleTests
    {
        [Fact]
        public void jugeNumber_is_0_only_for_a_whole_number_that_Convert_ToInt32_takes()
        {
            var helps = new EvleNoHelp();
            // The value 99999999999 is beyond the Int32 range, so it counts as not a number.
            Assert.Equal(new[] { 0, 0, 1, 1, 1, 1, 1 },
                new[] { "12", "-3", "", " 5", "1.5", "abc", "99999999999" }.Select(helps.jugeNumber));
        }

        [Fact]
        public void validAtSym_needs_text_on_both_sides_of_the_at()
        {
            var helps = new RDingHelp();
            Assert.Equal(new[] { true, false, false, false },
                new[] { "a@b", "ab", "@b", "a@" }.Select(helps.validAtSym));
        }
    }
}
