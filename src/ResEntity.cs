/*
 * Read-only base for a named resource: both setters throw FieldAccessException, so only subclasses
 * such as ResItem can assign them.
 */
using UnityEngine;

public class ResEntity<T>
{
    protected string        strName; 
    protected T             objRes;

    public ResEntity()
    {
    }

	public virtual string Name
	{
		get 
		{ return strName; }
		set 
		{ throw new System.FieldAccessException("you can not set it."); }
	}

    public virtual T Res
    {
        get
        { return objRes;}
        set
        { throw new System.FieldAccessException("you can not set it."); }
    }
}
