/*
 * Frees unused engine assets on request. Requests made during a frame are gathered and served
 * once, at the end of that frame, so a screen or player releasing many assets triggers one
 * cleanup. Lives on /CommonScript/ResourceCleanup.
 */
using System;
using UnityEngine;

public class ResourceCleanup : MonoBehaviour
{
    private bool m_bRequireUnload = false;

    public void RequireUnloadUnusedAssets()
    {
        m_bRequireUnload = true;
    }

    void LateUpdate()
    {
        if (!m_bRequireUnload)
        {
            return;
        }
        m_bRequireUnload = false;
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }
}
