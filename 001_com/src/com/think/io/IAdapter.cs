namespace com.think.io
{
    /// <summary>Told by QueueCache of each response type that has just been queued; may take those responses aside.</summary>
    public interface IAdapter
    {
        void adapterTBase(byte msgType);
    }
}
