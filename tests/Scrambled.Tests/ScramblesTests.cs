/*
 * Checks that each scramble is twenty turns with a space after each one, that ten scrambles
 * together use all twelve turns, and that GetRandom gives zero for zero and stays between zero and
 * nine times its argument.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Scrambled;
using Xunit;

namespace Scrambled.Tests
{
    public class ScramblesTests
    {
        static readonly string[] Turns = { "R", "R'", "U", "U'", "D", "D'", "L", "L'", "F", "F'", "B", "B'" };

        [Fact]
        public void Scramble_is_twenty_turns_each_followed_by_a_space_and_uses_all_twelve()
        {
            var scrambles = new Scrambles();
            var seen = new HashSet<string>();

            for (var n = 0; n < 10; n++)
            {
                var scramble = scrambles.Scramble();
                // The pattern requires a space after every turn, the last one included, so a valid
                // scramble ends in a space.
                Assert.Matches(new Regex("^([RUDLFB]'? ){20}$"), scramble);
                // TrimEnd removes that final space so Split yields no empty entry to pollute the
                // set.
                seen.UnionWith(scramble.TrimEnd().Split(' '));
            }

            Assert.Equal(new HashSet<string>(Turns), seen);
        }

        [Fact]
        public void GetRandom_sums_len_digits_from_zero_to_nine()
        {
            Assert.Equal(0, Scrambles.GetRandom(0));
            foreach (var len in new[] { 1, 30 })
            {
                Assert.InRange(Scrambles.GetRandom(len), 0, 9 * len);
            }
        }
    }
}
