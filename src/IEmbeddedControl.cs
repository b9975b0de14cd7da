/*
 * Contract for a control exposing one parameterless, void ControlDoneCallback method.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public interface IEmbeddedControl
	{
		void ControlDoneCallback();
	}
}
