// The game's own once-a-second callback (missing from the first commit): SecondUpdater calls
// OnUpdate on each registered updater every second.
public interface ISecondUpdate
{
	void OnUpdate ();
}
