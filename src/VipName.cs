/*
 * Start, OnDestroy and Reset have empty bodies. Only ResId stores a value, and no asset is ever
 * created.
 */
using UnityEngine;

public class VipName : MonoBehaviour
{
    int m_iUID;
    int m_iResId;

    public GameObject TargetLabel;                     



    void Start()
    {

    }

    void OnDestroy()
    {
         
    }

    public void Reset(int iResId)
    {
         
    }

    public int ResId
    {
        get
        {
            return m_iResId;
        }
        set
        {
            m_iResId = value;
        }
    }
} 
