/*
 * An empty class with only a public parameterless constructor and no members.
 */
using UnityEngine;

public class SystemTools
{
    public SystemTools()
    {
    }
}
