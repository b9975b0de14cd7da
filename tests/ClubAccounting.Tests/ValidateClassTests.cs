/*
 * Calls each ValidateClass check with good and bad input. It expects one message per failing call,
 * in call order, and none from the calls that pass.
 */
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;

namespace ClubAccounting.Tests
{
	public class ValidateClassTests
	{
		[Fact]
		public void AmountsSharesAndEmptyFieldsAreCheckedWithTheirMessages()
		{
			var v = new ValidateClass();
			using (var w = new ModalWatcher())
			{
				Assert.True(v.CheckAmount("-12.50", "Amount", 10));
				Assert.False(v.CheckAmount("12.5.0", "Amount", 10));
				// Nine characters exceed the limit of 6. "100.125" below passes with three
				// decimals, while "1.234" fails the limit of 2.
				Assert.False(v.CheckAmount("123456.00", "Amount", 6));
				Assert.True(v.CheckShares("100.125", "Shares"));
				Assert.False(v.CheckShares("", "Shares"));
				Assert.False(v.CheckDecimalLength("1.234", "Price", 2));
				Assert.Equal(new[] {
					"The field Amount can only contain numbers",
					"There are too many characters in Amount",
					"You must enter a value for Shares",
					"The field Price can only contain 2 digits after the decimal place." }, w.Seen);
			}
		}
	}
}
