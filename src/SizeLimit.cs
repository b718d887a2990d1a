/*
 * Each frame, this sets the object's local scale back to localSize if anything has changed it,
 * keeping the scale fixed.
 */
using UnityEngine;

[AddComponentMenu("welroro/CommonCtrl/SizeLimit")]
public class SizeLimit : MonoBehaviour 
{
    Transform trans;
    public Vector3 localSize = Vector3.one;

    void Start()
    {
        trans = gameObject.transform;
    }

    void Update()
    {
        if (trans.localScale != localSize)
        {
            trans.localScale = localSize;
        }
    }
}
