/*
 * Each test gets a new form, which is shown in the constructor and disposed afterwards. Press
 * clicks keys by their text, one character at a time. The tests cover number entry, the four
 * operators, reset, incomplete input, division by zero and an unreadable first number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Calculate.UI;
using Xunit;

namespace Calculate.Tests
{
    /// <summary>
    /// Drives a shown CalculateForm by its keys, as a user would.
    /// </summary>
    public class CalculateFormTests : IDisposable
    {
        private CalculateForm form = new CalculateForm();

        public CalculateFormTests()
        {
            // The form must be shown, because PerformClick raises Click only on a button that can
            // be selected.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private void Press(string keys)
        {
            // Single throws unless exactly one key has the character's text, so the strings passed
            // in may use only keypad characters.
            foreach (char key in keys)
                form.Controls.OfType<Button>().Single(b => b.Text == key.ToString()).PerformClick();
        }

        [Fact]
        public void DigitsFillFirstNumberUntilOperatorThenSecond()
        {
            Press("12+3");
            Assert.Equal("12", form.CalculateTextA);
            Assert.Equal("+", form.CalculateOp);
            Assert.Equal("3", form.CalculateTextB);
        }

        [Theory]
        [InlineData("12+3=", 15f)]
        [InlineData("12-3=", 9f)]
        [InlineData("12*3=", 36f)]
        [InlineData("12/3=", 4f)]
        public void ResultAppliesTheOperator(string keys, float expected)
        {
            Press(keys);
            // The expected value goes through float.ToString, so it follows the same formatting as
            // the shown result, for example 15f gives "15".
            Assert.Equal(expected.ToString(), form.CalculateResult);
        }

        [Fact]
        public void ResetClearsNumbersAndOperatorAndShowsZero()
        {
            Press("12+3=C");
            Assert.Equal("", form.CalculateTextA);
            Assert.Equal("", form.CalculateOp);
            Assert.Equal("", form.CalculateTextB);
            Assert.Equal("0", form.CalculateResult);
        }

        [Theory]
        [InlineData("12=")]
        [InlineData("12+=")]
        public void ResultWaitsForBothNumbersAndOperator(string keys)
        {
            Press(keys);
            // The result box stays empty when the operator or the second number is missing.
            Assert.Equal("", form.CalculateResult);
        }

        [Fact]
        public void DivisionByZeroShowsInfinity()
        {
            Press("8/0=");
            Assert.Equal(float.PositiveInfinity.ToString(), form.CalculateResult);
        }

        [Fact]
        public void UnreadableNumberCountsAsZero()
        {
            // The text is set directly because the keypad has no letter keys.
            form.CalculateTextA = "abc";
            Press("+3=");
            Assert.Equal("3", form.CalculateResult);
        }
    }
}
