// Stand-in for the Google Analytics plugin's EventHitBuilder.
public class EventHitBuilder
{
	internal string category, action, label;
	internal long value;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}

	public EventHitBuilder SetEventLabel(string eventLabel)
	{
		label = eventLabel;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		value = eventValue;
		return this;
	}

	public EventHitBuilder Validate() => this;
}
