/*
 * The caller's part of an asynchronous load, carried in ParamData.LoadParam: subclasses hold what
 * the load is for, and Handle is run by the loader's callback once the asset is in.
 */
public class BaseLoadParam
{
    public virtual void Handle()
    {
    }
}
