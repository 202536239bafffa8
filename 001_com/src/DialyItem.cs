/// <summary>
/// Holds the data for one daily entry: icon id, name, time, uid, gid and a condition string. It
/// also keeps a plain index set through setIndex and read through getIndex.
/// </summary>
public class DialyItem
{
    private int mIndex;

    public DialyItem()
    {

    }

    public int dialyIcon
    {
        get;
        set;
    }

    public string dialyName
    {
        get;
        set;
    }

    public string dialyTime
    {
        get;
        set;
    }

    public string uid
    {
        get;
        set;
    }

    public int gid
    {
        get;
        set;
    }

    public string condition 
    {
        get;
        set;
    }

    public int getIndex()
    {
        return mIndex;
    }

    public void setIndex(int index)
    {
        mIndex = index;
    }
}
